// The game's start: loads the home scene, then plays the typed commands on the engine stand-in.
using System;
using System.Globalization;
using UnityEngine;

// One frame's length: each tap runs one frame and "wait S" runs S times 30 frames, rounded, so
// "wait 1" gives 30 frames and "wait 0.01" none.
const float frame = 1f / 30;
const NumberStyles number = NumberStyles.Float;
CultureInfo culture = CultureInfo.InvariantCulture;
Scenes.Start();
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // Numbers are read with the invariant culture, so "1.5" parses alike on any machine; any other
    // shape of line, a bad number or a negative wait prints the usage line.
    if (words.Length == 3 && words[0] == "tap" && float.TryParse(words[1], number, culture, out float x) && float.TryParse(words[2], number, culture, out float y))
        Engine.Frame(frame, new Vector2(x, y));
    else if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], number, culture, out float seconds) && seconds >= 0)
        for (int i = 0; i < Math.Round(seconds / frame); i++)
            Engine.Frame(frame);
    else if (words.Length == 1 && words[0] == "look")
        Console.Write(Engine.ScreenText());
    else
        Console.WriteLine("usage: tap X Y | wait S | look");
}
