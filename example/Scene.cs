// Does the engine's part: builds the scene, starts it, and sends it the taps given as arguments.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using static jsGameManager;

public static class Scene
{
    /// <summary>
    /// Build creates one bare object per name here. Line lists only those Find still returns, so a
    /// panel hidden with SetActive(false) drops out of the list.
    /// </summary>
    public static string[] panels = { "01_Panel_Menu", "optionPanel", "helpPanel", "pausePanel" };
    /// <summary>
    /// Build gives each name a UISprite, and Line reads their sprite names in this order.
    /// </summary>
    public static string[] sprites = { "bgm_btn_img", "sound_btn_img", "blind_btn_img", "GPGS_log" };
    public static jsGameManager game;
    public static jsAudioManager audio;
    public static UILabel label;

    /// <summary>
    /// Creates one new object per name, each carrying a single new T. With no names it does
    /// nothing.
    /// </summary>
    static void Add<T>(params string[] names) where T : Component, new()
    {
        foreach (var name in names)
        {
            new GameObject(name).AddComponent<T>();
        }
    }

    public static void Build(string dataPath)
    {
        // Clearing live lets the same process rebuild the scene, as a test does with the same
        // folder.
        GameObject.live.Clear();
        Application.persistentDataPath = dataPath;
        Directory.CreateDirectory(dataPath);
        // GameManager has to be created before DataManager. Frame visits objects in creation
        // order, and DataManager's Start calls setBgm, which needs the instance set by the audio
        // manager's Start.
        var manager = new GameObject("GameManager");
        Scene.game = manager.AddComponent<jsGameManager>();
        Scene.audio = manager.AddComponent<jsAudioManager>();
        Scene.audio.bgm = manager.AddComponent<AudioSource>();
        Scene.audio.bgm.clip = new AudioClip { name = "bgm" };
        Scene.audio.eff = manager.AddComponent<AudioSource>();
        // Builds thirteen clips, eff0 to eff12. The tests expect tapping optionBtn4 with sound on
        // to leave eff12.
        Scene.audio.effClips = Enumerable.Range(0, 13).Select(i => new AudioClip { name = "eff" + i }).ToArray();
        Scene.Add<jsDataManager>("DataManager");
        Scene.Add<jsADManager>("ADManager");
        foreach (var name in Scene.panels)
        {
            new GameObject(name);
        }

        Scene.game.menuPanel = GameObject.Find("01_Panel_Menu");
        Scene.game.menuPanel.AddComponent<js_Menu>().brickURL = "market://details?id=com.example.brick";
        Scene.game.optionPanel = GameObject.Find("optionPanel");
        Scene.game.helpPanel = GameObject.Find("helpPanel");
        Scene.game.pausePanel = GameObject.Find("pausePanel");
        Scene.Add<js_Menu_Ad>("menuAd");
        Scene.game.menuAd = GameObject.Find("menuAd");
        Scene.game.menuAd.AddComponent<Animation>();
        // Every object the Start handlers look up by name must exist before Frame("Start") runs,
        // because Find would return null.
        Scene.Add<js_OptionBtn>("optionBtn1", "optionBtn2", "optionBtn3", "optionBtn4", "optionBtn5", "helpCloseBtn", "closeBtn");
        Scene.Add<UISprite>(Scene.sprites);
        // The tests expect this sprite while nGPGSLogin is 0.
        GameObject.Find("GPGS_log").GetComponent<UISprite>().spriteName = "but_leader_4";
        Scene.Add<js_PauseGameBtn>("resumeBtn", "replayBtn", "listBtn", "optionBtn");
        var coin = new GameObject("coinLabel");
        // The chained assignment makes one UILabel both js_UI.myCoin and Scene.label, so Line
        // reads what js_UI writes.
        coin.AddComponent<js_UI>().myCoin = Scene.label = coin.AddComponent<UILabel>();
        Scene.Add<js_UIBtn>("addCoin");
        Scene.Frame("Start");
        // The options are open over the round.
        Scene.game.menuPanel.SetActive(false);
        Scene.game.helpPanel.SetActive(false);
    }

    public static void Frame(string message)
    {
        // The ToArray snapshot keeps the loop intact if a handler creates objects. An object that
        // is inactive when the snapshot is taken gets nothing.
        foreach (var o in GameObject.live.Where(o => o.activeSelf).ToArray())
        {
            o.SendMessage(message, null, SendMessageOptions.DontRequireReceiver);
        }
    }

    public static void Tap(string tap)
    {
        // Reset so that Line's effect shows only a clip played during this tap, and is empty if
        // none was played.
        Scene.audio.eff.lastPlayed = null;
        // "Escape" and "offline" are reserved words, and any other tap is taken as an object name.
        if (tap == "Escape")
        {
            // The key is held down only for this one Update frame, so GetKeyDown reports it
            // exactly once.
            Input.PressForFrame(KeyCode.Escape, () => Scene.Frame("Update"));
        }
        else if (tap == "offline")
        {
            Application.internetReachability = NetworkReachability.NotReachable;
        }
        else
        {
            // An unknown or inactive name finds null, and the tap is then ignored.
            GameObject.Find(tap)?.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
        }
    }

    public static string Sprite(string name)
    {
        // Throws if the object is inactive or has no UISprite.
        return GameObject.Find(name).GetComponent<UISprite>().spriteName;
    }

    public static string Line()
    {
        // Right after Build, with the menu and help panels hidden, shown reads
        // "optionPanel,pausePanel", and effect is empty while lastPlayed is null.
        return $"bgm={isBgm} sound={isSound} blind={isBlind} help={isHelp} gpgs={nGPGSLogin} coin={myCoin}"
            + $" label={Scene.label.text} state={state} purchase={isPurchase}"
            + $" sprites={string.Join(",", Scene.sprites.Select(Scene.Sprite))}"
            + $" shown={string.Join(",", Scene.panels.Where(name => GameObject.Find(name) != null))}"
            + $" effect={Scene.audio.eff.lastPlayed?.name} music={Scene.audio.bgm.isPlaying} banner={BannerAd.shown}"
            + $" ad={Scene.game.menuAd.GetComponent<Animation>().playing} url={Application.lastURL}";
    }

    public static void Main(string[] args)
    {
        // A fixed folder, so options saved in one run are restored by the next.
        Scene.Build(Path.Combine(Path.GetTempPath(), "ui-scripts-example"));
        Console.WriteLine("start: " + Scene.Line());
        foreach (var tap in args)
        {
            Scene.Tap(tap);
            Console.WriteLine(tap + ": " + Scene.Line());
        }
    }
}
