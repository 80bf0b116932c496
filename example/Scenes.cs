// The host's part of the game: for each build index, the code that creates that scene's objects
// from the game's own classes and wires their fields, as the scene in the editor would. UI objects
// stand at screen pixels (x, y); world objects at (x, 0, z).
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder is run by Engine.LoadScene after every object not kept has been dropped, so it only
/// adds objects; kept ones from earlier loads stay beside them.
/// </summary>
public static class Scenes
{
    // Registers the five scenes and loads the home scene.
    public static void Start()
    {
        // Reset drops kept objects too and sets timeScale back to 1, but static fields such as
        // SoundManager.instance keep their values.
        Engine.Reset();
        Register(0, Home);
        Register(1, LevelSelect);
        Register(2, Play);
        Register(3, () => End("YouWin"));
        Register(4, () => End("GameOver"));
        Engine.LoadScene(0);
    }

    static void Register(int index, Action build)
    {
        // The "scene N" line is printed before the builder runs; the tests take the current scene
        // from it.
        Engine.Scenes[index] = () =>
        {
            Console.WriteLine("scene " + index);
            build();
        };
    }

    /// <summary>
    /// An inactive object stays in Engine's list and is found by name, but scripts, raycasts,
    /// triggers and tag lookups pass it over.
    /// </summary>
    static GameObject Make(string name, float x, float y, float z, bool active = true)
    {
        var made = new GameObject(name);
        made.transform.position = new Vector3(x, y, z);
        made.SetActive(active);
        return made;
    }

    static void Home()
    {
        GameObject selection = Make("LevelSelection", 0, 0, 0);
        selection.tag = "LevelSelection";
        selection.AddComponent<LevelSelection>().m_bgm = new AudioClip("bgm");
        SoundManager sound = Make("SoundManager", 0, 0, 0).AddComponent<SoundManager>();
        // Both sources sit on one object, where GetComponent<AudioSource> would return only the
        // music source, so each field is wired by hand.
        sound.musicSource = sound.gameObject.AddComponent<AudioSource>();
        sound.efxSource = sound.gameObject.AddComponent<AudioSource>();
        ScenesChange_Home home = Make("Home", 0, 0, 0).AddComponent<ScenesChange_Home>();
        home.text = Make("TouchToStart", 540, 600, 0);
        home.welcomeSound = new AudioClip("welcome");
    }

    static void LevelSelect()
    {
        TouchControllerLevelSelect select = Make("LevelSelect", 0, 0, 0).AddComponent<TouchControllerLevelSelect>();
        // The level buttons stand 440 pixels apart down the screen, level 1 highest.
        select.btn_level1 = Make("btn_level1", 540, 1400, 0);
        select.btn_level2 = Make("btn_level2", 540, 960, 0);
        select.btn_level3 = Make("btn_level3", 540, 520, 0);
    }

    static void Play()
    {
        // Ground is the one object on layer 8, at height 0: with the camera at (0, 50, 0), a tap
        // at (690, 960) makes a ray that meets it at (15, 0, 0).
        Make("Ground", 0, 0, 0).layer = 8;
        LevelManager levels = Make("LevelManager", 0, 0, 0).AddComponent<LevelManager>();
        // The exits start hidden; the tests expect only the chosen level's exit to be active once
        // it runs.
        levels.level1 = Exit("level1", 0, 40);
        levels.level2 = Exit("level2", -40, 0);
        levels.level3 = Exit("level3", 40, -40);
        // Both sugars start at x 9999, far from everything; the tests read that x as not placed or
        // already taken.
        Transform sugar = Make("sugar", 9999, 0, 0).transform;
        Transform spsugar = Make("spsugar", 9999, 0, 0).transform;

        GameObject companion = Make("Companion", 0, 0, 0);
        companion.tag = "Player";
        companion.AddComponent<Collider>();
        AI_Player_BehaviourManager walker = companion.AddComponent<AI_Player_BehaviourManager>();
        walker.sugar = sugar;
        walker.SpecialSugar = spsugar;
        // With these values the tests expect 5 units a second toward sugar and 10 toward special
        // sugar.
        walker.NMS = 5;
        walker.SMS = 10;

        GameObject controller = Make("GameController", 0, 0, 0);
        controller.tag = "GameController";
        GameController gc = controller.AddComponent<GameController>();
        // Each heart shares its slot with a damage icon; the tests expect heart i shown while i is
        // below the lives left, its damage icon otherwise.
        gc.life = new[] { Make("life1", 80, 1620, 0), Make("life2", 180, 1620, 0), Make("life3", 280, 1620, 0) };
        gc.damage = new[] { Make("damage1", 80, 1620, 0), Make("damage2", 180, 1620, 0), Make("damage3", 280, 1620, 0) };
        gc.Player = companion;
        gc.sugar = sugar;
        gc.spsugar = spsugar;
        gc.sugarTime = 10;
        gc.spTime = 10;
        // The stock counts shown in T_sugar and T_spsugar; one placed sugar takes the 5 to "4".
        gc.N_sugar = 5;
        gc.N_spsugar = 3;
        gc.N_pumpkin = 1;
        gc.T_sugar = Make("T_sugar", 200, 330, 0).AddComponent<Text>();
        gc.T_spsugar = Make("T_spsugar", 540, 330, 0).AddComponent<Text>();

        // The camera starts 50 above the companion, and the tests expect it to keep that offset as
        // the companion walks.
        GameObject camera = Make("Camera", 0, 50, 0);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraScript>().Player = companion;

        TouchControllerUI ui = Make("TouchControllerUI", 0, 0, 0).AddComponent<TouchControllerUI>();
        ui.btn_SBOn = Make("btn_SBOn", 100, 1820, 0);
        ui.Panel_SBOn = Make("Panel_SBOn", 100, 1500, 0);
        // The RectTransform replaces the plain Transform and keeps its position (100, 1500); the
        // tests watch this transform's rotation.
        ui.Panel_SBOn.AddComponent<RectTransform>();
        // This panel and the four dialog panels start hidden, while their buttons are active
        // objects at fixed pixels, Sure at x 300 and Not at x 780.
        ui.Panel_SBOff = Make("Panel_SBOff", 100, 1500, 0, false);
        ui.icon_SBOff = Make("icon_SBOff", 100, 1820, 0).AddComponent<Image>();
        ui.icon_SBOff.enabled = false;
        ui.btn_Shop = Make("btn_Shop", 320, 1820, 0);
        ui.Panel_Shop = Make("Panel_Shop", 540, 960, 0, false);
        ui.btn_ShopReturn = Make("btn_ShopReturn", 540, 1120, 0);
        ui.btn_Home = Make("btn_Home", 540, 1820, 0);
        ui.Panel_Home = Make("Panel_Home", 540, 960, 0, false);
        ui.btn_Home_Sure = Make("btn_Home_Sure", 300, 1600, 0);
        ui.btn_Home_Not = Make("btn_Home_Not", 780, 1600, 0);
        ui.btn_Restart = Make("btn_Restart", 760, 1820, 0);
        ui.Panel_Restart = Make("Panel_Restart", 540, 960, 0, false);
        ui.btn_Restart_Sure = Make("btn_Restart_Sure", 300, 1440, 0);
        ui.btn_Restart_Not = Make("btn_Restart_Not", 780, 1440, 0);
        ui.btn_select = Make("btn_select", 980, 1820, 0);
        ui.Panel_Select = Make("Panel_Select", 540, 960, 0, false);
        ui.btn_Select_Sure = Make("btn_Select_Sure", 300, 1280, 0);
        ui.btn_Select_Not = Make("btn_Select_Not", 780, 1280, 0);

        TouchControllerPlay tcp = Make("TouchControllerPlay", 0, 0, 0).AddComponent<TouchControllerPlay>();
        tcp.TCUI = ui;
        tcp.gc = gc;
        tcp.sugar = sugar;
        tcp.spsugar = spsugar;
        tcp.btn_sugar = Make("btn_sugar", 200, 150, 0);
        tcp.btn_spsugar = Make("btn_spsugar", 540, 150, 0);
        tcp.btn_pumpkin = Make("btn_pumpkin", 880, 150, 0);
        tcp.pumpkinicon = Make("pumpkinicon", 880, 150, 0);
        tcp.pumpkinHend = Make("pumpkinHend", 540, 960, 0, false);
        tcp.SugarSelected = Make("SugarSelected", 200, 150, 0, false);
        tcp.SpSelected = Make("SpSelected", 540, 150, 0, false);

        // wolf1's rectangle has corners (6, 24), (-6, 24), (-6, 16) and (6, 16), and it starts at
        // (0, 0, 16), which is also its startPoint.
        Wolf("wolf1", 0, 20, companion.transform, tcp);
        Wolf("wolf2", -20, 0, companion.transform, tcp);
        Wolf("wolf3", 20, -20, companion.transform, tcp);
    }

    static GameObject Exit(string name, float x, float z)
    {
        GameObject exit = Make(name, x, 0, z, false);
        exit.tag = "EscapePoint";
        return exit;
    }

    // The wolf starts in the middle of the bottom edge of a 12 by 8 rectangle around (x, z) and
    // patrols its corners: p0 top right, p1 top left, p2 bottom left, p3 bottom right.
    static void Wolf(string name, float x, float z, Transform player, TouchControllerPlay tcp)
    {
        GameObject wolf = Make(name, x, 0, z - 4);
        wolf.AddComponent<Collider>();
        AI_Wolf_BehaviourManager hunter = wolf.AddComponent<AI_Wolf_BehaviourManager>();
        hunter.startPoint = Make(name + "_start", x, 0, z - 4).transform;
        hunter.p0 = Make(name + "_p0", x + 6, 0, z + 4).transform;
        hunter.p1 = Make(name + "_p1", x - 6, 0, z + 4).transform;
        hunter.p2 = Make(name + "_p2", x - 6, 0, z - 4).transform;
        hunter.p3 = Make(name + "_p3", x + 6, 0, z - 4).transform;
        hunter.Player = player;
        hunter.moveSpeed = 3;
        hunter.chasingSpeed = 6;
        hunter.tcp = tcp;
    }

    /// <summary>
    /// YouWin and GameOver share ScenesChange_Win and its prompt; only the object's name differs.
    /// </summary>
    static void End(string name)
    {
        Make(name, 0, 0, 0).AddComponent<ScenesChange_Win>().text = Make("TouchToContinue", 540, 600, 0);
    }
}
