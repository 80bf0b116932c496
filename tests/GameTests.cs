/*
 * Plays the game that Scenes builds, frame by frame at 30 frames a second, and checks object
 * state, the statics LevelSelection.ls and SoundManager.instance, and the console, where each load
 * prints "scene N". Game.Start clears those statics, captures Console output afresh and loads the
 * home scene; Game.Play then reaches a level with real taps through home and level select.
 * Engine's object list, Time.timeScale and the console are shared by every test, hence one test at
 * a time and a Game.Start at the top of each.
 */
using Xunit;
using UnityEngine;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game as example/ joins it, driven frame by frame on the engine stand-in.
public class GameTests
{
    static readonly Vector3 Zero = new Vector3(0, 0, 0);

    [Fact]
    public void HomeTakesATouchAfterThreeSecondsAndBlinksItsPrompt()
    {
        Game.Start();
        // Wait(0.5) is 15 frames and Wait(1) 30 more, so the first tap, at frame 46, comes under 3
        // s and is ignored, while the one at frame 107 is not.
        Game.Wait(0.5f);
        Assert.True(Game.Find("TouchToStart").activeSelf);
        Game.Wait(1);
        Assert.False(Game.Find("TouchToStart").activeSelf);
        Game.Tap(540, 960);
        Assert.Equal("scene 0", Game.Scene);
        Game.Wait(2);
        Game.Tap(540, 960);
        Assert.Equal("scene 1", Game.Scene);
        Assert.Equal("welcome", SoundManager.instance.efxSource.clip.name);
        Assert.True(SoundManager.instance.efxSource.isPlaying);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void LevelButtonPlaysThatLevelWithItsExitAndStartsTheMusicOnce(int level)
    {
        Game.Play(level);
        Game.Wait(1);
        Assert.Equal("scene 2", Game.Scene);
        Assert.Equal(level, LevelSelection.ls.level);
        for (int i = 1; i <= 3; i++)
            Assert.Equal(i == level, Game.Find("level" + i).activeSelf);
        Assert.Equal("bgm", SoundManager.instance.musicSource.clip.name);
        Assert.True(SoundManager.instance.musicSource.isPlaying);
        Assert.Single(Game.Log, "play");
    }

    [Fact]
    public void ReturningHomeClearsTheLevelStopsTheMusicAndKeepsOneOfEach()
    {
        Game.Play(2);
        Game.Controller.lifes = 0;
        Game.Wait(3.5f);
        Game.Tap(540, 960);
        // The load happens at the end of the tap's frame; this frame runs Awake for the new home
        // objects, where the second SoundManager destroys itself, so the counts are checked only
        // after it.
        Game.Frame();
        Assert.Equal("scene 0", Game.Scene);
        Assert.Equal(0, LevelSelection.ls.level);
        Assert.False(SoundManager.instance.musicSource.isPlaying);
        Assert.Single(Engine.Objects, o => o.GetComponent<LevelSelection>() != null);
        Assert.Single(Engine.Objects, o => o.GetComponent<SoundManager>() != null);
    }

    [Fact]
    public void ArmedSugarLandsUnderTheNextGroundTapAndParksTheOther()
    {
        Game.Play(1);
        Game.Tap(200, 150);
        Assert.True(Game.Find("SugarSelected").activeSelf);
        // Camera at (0, 50, 0): 150 pixels right of centre at 10 pixels a unit is x 15 on the
        // ground.
        Game.Tap(690, 960);
        Game.Frame();
        Assert.Equal(new Vector3(15, 0, 0), Game.Find("sugar").transform.position);
        Assert.False(Game.Find("SugarSelected").activeSelf);
        Assert.Equal("4", Game.Find("T_sugar").GetComponent<UnityEngine.UI.Text>().text);

        // A tap on a button while sugar is armed places nothing; special sugar takes over.
        Game.Tap(200, 150);
        Game.Tap(540, 150);
        Assert.False(Game.Find("SugarSelected").activeSelf);
        Assert.True(Game.Find("SpSelected").activeSelf);
        Vector3 companion = Game.Companion.position;
        // 100 pixels below centre is 10 units toward -z from the camera, which stays 50 above the
        // companion.
        Game.Tap(540, 860);
        Assert.Equal(companion + new Vector3(0, 0, -10), Game.Find("spsugar").transform.position);
        Assert.Equal(9999, Game.Find("sugar").transform.position.x);
        Assert.Equal(4, Game.Controller.N_sugar);
        Assert.Equal(2, Game.Controller.N_spsugar);

        // Nor does a tap on an open panel.
        Game.Tap(200, 150);
        // The shop button opens its panel and stops time; a tap on that panel places no sugar.
        Game.Tap(320, 1820);
        Game.Tap(540, 960);
        Assert.Equal(9999, Game.Find("sugar").transform.position.x);
        Assert.Equal(4, Game.Controller.N_sugar);
    }

    [Fact]
    public void NoStockOrAnOpenPanelArmsNothing()
    {
        Game.Play(1);
        Game.Controller.N_sugar = 0;
        Game.Tap(200, 150);
        Assert.False(Game.Find("SugarSelected").activeSelf);
        Game.Tap(320, 1820);
        Game.Tap(540, 150);
        Assert.False(Game.Find("SpSelected").activeSelf);
    }

    [Fact]
    public void PumpkinShowsItsMarkerForFiveSecondsEachTime()
    {
        Game.Play(1);
        Game.Tap(880, 150);
        Assert.True(Game.Find("pumpkinHend").activeSelf);
        Assert.False(Game.Find("pumpkinicon").activeSelf);
        // 4.9 s is 147 frames and 0.2 s six more, so the marker goes off between frames 147 and
        // 153.
        Game.Wait(4.9f);
        Assert.True(Game.Find("pumpkinHend").activeSelf);
        Game.Wait(0.2f);
        Assert.False(Game.Find("pumpkinHend").activeSelf);
        Game.Tap(880, 150);
        Assert.True(Game.Find("pumpkinHend").activeSelf);
    }

    [Fact]
    public void CompanionWalksToSugarAndSpecialSugarAtTheirSpeedsAndPicksThemUp()
    {
        Game.Play(1);
        Game.Drop(690, 960);
        Game.Wait(1);
        // 30 frames at 5 units a second carry the companion 5 units toward the sugar at x 15.
        Assert.Equal(5, Game.Companion.position.x, 0.01);
        Game.Wait(2.5f);
        float x = Game.Companion.position.x;
        Assert.InRange(x, 14, 15);
        Assert.Equal(9999, Game.Find("sugar").transform.position.x);
        Game.Tap(540, 150);
        // 100 pixels left of centre puts the special sugar 10 units behind the companion along x,
        // covered at 10 units a second.
        Game.Tap(440, 960);
        Game.Wait(0.5f);
        Assert.Equal(x - 5, Game.Companion.position.x, 0.01);
        Game.Wait(1);
        Assert.InRange(Game.Companion.position.x, x - 10, x - 9);
        Assert.Equal(9999, Game.Find("spsugar").transform.position.x);
    }

    [Fact]
    public void WolfPatrolsItsCornersInTurn()
    {
        Game.Play(1);
        // At moveSpeed 3, wolf1 takes 3.33 s for the 10 units from (0, 16) to p0 (6, 24) and 4 s
        // for the 12 to p1 (-6, 24); the last 0.67 s take it 2 units toward p2, to z 22.
        Game.Wait(8);
        Vector3 wolf = Game.Find("wolf1").transform.position;
        Assert.Equal(-6, wolf.x);
        Assert.Equal(22, wolf.z, 0.5);
    }

    [Fact]
    public void AMeetingSendsTheWolfBackAndCostsAHeartUnlessThePumpkinIsOn()
    {
        Game.Play(1);
        // (3, 0, 12) lies 5 units from wolf1's start at (0, 0, 16), where the wolf stands again
        // after the hit.
        Game.Companion.position = new Vector3(3, 0, 12);
        Game.Until(() => Game.Controller.lifes < 3);
        Assert.Equal(new Vector3(0, 0, 16), Game.Find("wolf1").transform.position);
        Assert.Equal(2, Game.Controller.lifes);
        Game.Tap(880, 150);
        // With the pumpkin on, a second hit is logged yet no heart is lost.
        Game.Until(() => Game.Log.Count(line => line == "Hitplayer") == 2);
        Assert.Equal(2, Game.Controller.lifes);
    }

    [Fact]
    public void HeartsFollowTheLivesAndNoLivesLoadsGameOver()
    {
        Game.Play(1);
        for (int lives = 3; lives > 0; lives--)
        {
            Game.Controller.lifes = lives;
            Game.Frame();
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(i < lives, Game.Find("life" + (i + 1)).activeSelf);
                Assert.Equal(i >= lives, Game.Find("damage" + (i + 1)).activeSelf);
            }
        }
        Game.Controller.lifes = 0;
        Game.Frame();
        Assert.Equal("scene 4", Game.Scene);
    }

    [Fact]
    public void ReachingTheExitWinsEvenOnTheFrameTheLastLifeIsLost()
    {
        Game.Play(3);
        // Beside level 3's exit at (40, 0, -40) with lifes 0 as well; Engine loads only the first
        // scene asked for in a frame, so the win has to be asked for before the game over.
        Game.Companion.position = new Vector3(43, 0, -37);
        Game.Controller.lifes = 0;
        Game.Frame();
        Assert.Equal("scene 3", Game.Scene);
    }

    [Fact]
    public void SugarNotReachedInTimeDisappearsAndTheCompanionStops()
    {
        Game.Play(1);
        // 1080 pixels is 54 units east; at 5 units a second that takes 10.8 s, so the sugar
        // vanishes before it is reached, with the companion still short of x 54.
        Game.Drop(1080, 960);
        Game.Wait(10.5f);
        Vector3 stopped = Game.Companion.position;
        Assert.Equal(9999, Game.Find("sugar").transform.position.x);
        Assert.True(stopped.x < 54);
        Game.Wait(1);
        Assert.Equal(stopped, Game.Companion.position);
    }

    [Fact]
    public void CameraKeepsItsDistanceToTheCompanion()
    {
        Game.Play(1);
        Game.Drop(540, 760);
        Game.Wait(1);
        Assert.NotEqual(Zero, Game.Companion.position);
        Assert.Equal(Game.Companion.position + new Vector3(0, 50, 0), Game.Find("Camera").transform.position);
    }

    [Fact]
    public void SideBarTurnsAndTurnsBackAndTheShopStopsTime()
    {
        Game.Play(1);
        Transform bar = Game.Find("Panel_SBOn").transform;
        Game.Tap(100, 1820);
        Assert.Equal(new Vector3(0, 0, -90), bar.eulerAngles);
        Assert.True(Game.Find("icon_SBOff").GetComponent<UnityEngine.UI.Image>().enabled);
        Game.Tap(320, 1820);
        Assert.True(Game.Find("Panel_Shop").activeSelf);
        Assert.Equal(0, Time.timeScale);
        // While the shop is open a bar tap changes nothing; once it closes, the next tap turns the
        // bar back to zero.
        Game.Tap(100, 1820);
        Assert.Equal(new Vector3(0, 0, -90), bar.eulerAngles);
        Game.Tap(540, 1120);
        Assert.False(Game.Find("Panel_Shop").activeSelf);
        Assert.Equal(1, Time.timeScale);
        Game.Tap(100, 1820);
        Assert.Equal(Zero, bar.eulerAngles);
        Assert.False(Game.Find("icon_SBOff").GetComponent<UnityEngine.UI.Image>().enabled);
    }

    /// <summary>
    /// Per row: the dialog, its bar button's x, the y of its Sure (x 300) and Not (x 780) buttons,
    /// the scene Sure loads and the level left after.
    /// </summary>
    [Theory]
    [InlineData("Panel_Home", 540, 1600, 0, 0)]
    [InlineData("Panel_Restart", 760, 1440, 2, 1)]
    [InlineData("Panel_Select", 980, 1280, 1, 1)]
    public void BarPanelOpensNotClosesItAndSureLoadsItsScene(string panel, float button, float row, int scene, int level)
    {
        Game.Play(1);
        Game.Tap(button, 1820);
        Assert.True(Game.Find(panel).activeSelf);
        Assert.Equal(0, Time.timeScale);
        Game.Tap(780, row);
        Assert.False(Game.Find(panel).activeSelf);
        Assert.Equal(1, Time.timeScale);
        Game.Tap(button, 1820);
        Game.Tap(300, row);
        // Sure loads at the end of its own frame, so the scene line is the log's last.
        Assert.Equal("scene " + scene, Game.Log.Last());
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(level, LevelSelection.ls.level);
    }

    [Fact]
    public void WinScreenTakesATouchAfterThreeSecondsAndGoesHomeWithLevelZero()
    {
        Game.Play(2);
        Game.Companion.position = new Vector3(-40, 0, 0);
        Game.Frame();
        Game.Tap(540, 960);
        Assert.Equal("scene 3", Game.Scene);
        Game.Wait(3);
        Game.Tap(540, 960);
        Assert.Equal("scene 0", Game.Scene);
        Assert.Equal(0, LevelSelection.ls.level);
    }
}

static class Game
{
    static StringWriter log;

    // A fresh start of the game: the process-wide statics are cleared first.
    public static void Start()
    {
        // Both statics outlive Engine.Reset; left set, a SoundManager built anew would destroy
        // itself as a copy of the last test's.
        LevelSelection.ls = null;
        SoundManager.instance = null;
        Console.SetOut(log = new StringWriter());
        Scenes.Start();
    }

    // From the home screen through the level select into a level, and its first frame.
    public static void Play(int level)
    {
        Start();
        Wait(3.5f);
        Tap(540, 960);
        // Home ignores taps for its first 3 s; y 1840 minus 440 times the level hits btn_level1 at
        // 1400, btn_level2 at 960 and btn_level3 at 520, and the last frame runs the level's Awake
        // and Start.
        Tap(540, 1840 - 440 * level);
        Frame();
    }

    public static string[] Log => log.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);

    public static string Scene => Log.Last(line => line.StartsWith("scene "));

    public static GameController Controller => GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>();

    public static Transform Companion => GameObject.FindGameObjectWithTag("Player").transform;

    /// <summary>
    /// Unlike a tag lookup this finds inactive objects too, and it throws when no object has the
    /// name.
    /// </summary>
    public static GameObject Find(string name) => Engine.Objects.First(o => o.name == name);

    public static void Frame(Vector2? touch = null) => Engine.Frame(1f / 30, touch);

    public static void Tap(float x, float y) => Frame(new Vector2(x, y));

    // Arms the sugar and taps the ground.
    public static void Drop(float x, float y)
    {
        Tap(200, 150);
        Tap(x, y);
    }

    public static void Wait(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds * 30); i++)
            Frame();
    }

    public static void Until(Func<bool> done)
    {
        // At most 300 frames, 10 seconds at full speed, and no failure if done never holds, so the
        // assertions after a call catch an event that never happens.
        for (int i = 0; i < 300 && !done(); i++)
            Frame();
    }
}
