// Does the engine's part: builds the scene's objects, starts them, and sends them the taps given as
// arguments, printing the state after each.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using static jsGameManager;

public static class Scene
{
    public static string[] panels = { "01_Panel_Menu", "optionPanel", "helpPanel", "pausePanel" };
    public static string[] sprites = { "bgm_btn_img", "sound_btn_img", "blind_btn_img", "GPGS_log" };
    public static jsGameManager game;
    public static jsAudioManager audio;

    public static void Build(string dataPath)
    {
        GameObject.live.Clear();
        Application.persistentDataPath = dataPath;
        Directory.CreateDirectory(dataPath);
        var manager = new GameObject("GameManager");
        Scene.game = manager.AddComponent<jsGameManager>();
        Scene.audio = manager.AddComponent<jsAudioManager>();
        Scene.audio.bgm = manager.AddComponent<AudioSource>();
        Scene.audio.bgm.clip = new AudioClip { name = "bgm" };
        Scene.audio.eff = manager.AddComponent<AudioSource>();
        Scene.audio.effClips = Enumerable.Range(0, 13).Select(i => new AudioClip { name = "eff" + i }).ToArray();
        new GameObject("DataManager").AddComponent<jsDataManager>();
        new GameObject("ADManager");
        foreach (var name in Scene.panels)
        {
            new GameObject(name);
        }

        Scene.game.menuPanel = GameObject.Find("01_Panel_Menu");
        Scene.game.optionPanel = GameObject.Find("optionPanel");
        Scene.game.helpPanel = GameObject.Find("helpPanel");

        var ad = new GameObject("menuAd");
        ad.AddComponent<js_Menu_Ad>();
        ad.AddComponent<Animation>();
        foreach (var name in new[] { "optionBtn1", "optionBtn2", "optionBtn3", "optionBtn4", "optionBtn5", "helpCloseBtn", "closeBtn" })
        {
            new GameObject(name).AddComponent<js_OptionBtn>();
        }

        foreach (var name in Scene.sprites)
        {
            new GameObject(name).AddComponent<UISprite>();
        }

        GameObject.Find("GPGS_log").GetComponent<UISprite>().spriteName = "but_leader_4";
        foreach (var name in new[] { "resumeBtn", "replayBtn", "listBtn", "optionBtn" })
        {
            new GameObject(name).AddComponent<js_PauseGameBtn>();
        }

        var coin = new GameObject("coinLabel");
        coin.AddComponent<js_UI>().myCoin = coin.AddComponent<UILabel>();
        new GameObject("addCoin").AddComponent<js_UIBtn>();
        Scene.Frame("Start");
        // The options are open over the round; the menu and help wait hidden.
        Scene.game.menuPanel.SetActive(false);
        Scene.game.helpPanel.SetActive(false);
    }

    // Sends message to every component of each active object, as the engine does each frame.
    public static void Frame(string message)
    {
        foreach (var o in GameObject.live.Where(o => o.activeSelf).ToArray())
        {
            o.SendMessage(message, null, SendMessageOptions.DontRequireReceiver);
        }
    }

    public static void Tap(string tap)
    {
        Scene.audio.eff.lastPlayed = null;
        if (tap == "Escape")
        {
            Input.PressForFrame(KeyCode.Escape, () => Scene.Frame("Update"));
        }
        else if (tap == "offline")
        {
            Application.internetReachability = NetworkReachability.NotReachable;
        }
        else
        {
            GameObject.Find(tap)?.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
        }
    }

    public static string Line()
    {
        Func<string, string> sprite = name => GameObject.Find(name).GetComponent<UISprite>().spriteName;
        return $"bgm={isBgm} sound={isSound} blind={isBlind} help={isHelp} gpgs={nGPGSLogin} coin={myCoin}"
            + $" label={GameObject.Find("coinLabel").GetComponent<UILabel>().text} state={state} purchase={isPurchase}"
            + $" sprites={string.Join(",", Scene.sprites.Select(sprite))}"
            + $" shown={string.Join(",", Scene.panels.Where(name => GameObject.Find(name) != null))}"
            + $" effect={Scene.audio.eff.lastPlayed?.name} music={Scene.audio.bgm.isPlaying}";
    }

    public static void Main(string[] args)
    {
        Scene.Build(Path.Combine(Path.GetTempPath(), "ui-scripts-example"));
        Console.WriteLine("start: " + Scene.Line());
        foreach (var tap in args)
        {
            Scene.Tap(tap);
            Console.WriteLine(tap + ": " + Scene.Line());
        }
    }
}
