using System;
using System.IO;
using static Scene;
using UnityEngine;
using Xunit;

// Through the scene as example/ builds it; one class, so no two tests share the statics at once.
public class SceneTests
{
    public SceneTests()
    {
        jsGameManager.myCoin = 0;
        jsGameManager.isHelp = false;
        Scene.Build(Directory.CreateTempSubdirectory().FullName);
    }

    static void Tap(params string[] taps) => Array.ForEach(taps, Scene.Tap);

    [Fact]
    public void CoinLabelShowsMyCoinAtStartAndAfterSetCoin()
    {
        var label = GameObject.Find("coinLabel").GetComponent<UILabel>();
        Assert.Equal("0", label.text);
        jsGameManager.myCoin = 25;
        GameObject.Find("coinLabel").SendMessage("setCoin", null, SendMessageOptions.DontRequireReceiver);
        Assert.Equal("25", label.text);
    }

    [Fact]
    public void BgmButtonTurnsMusicAndSpriteOffAndOnAndSaves()
    {
        Tap("optionBtn1");
        Assert.False(audio.bgm.isPlaying);
        Assert.Equal("option_but_1", Sprite("bgm_btn_img"));
        Assert.Equal("0", File.ReadAllLines(Path.Combine(Application.persistentDataPath, "option.dat"))[0]);
        Tap("optionBtn1");
        Assert.True(audio.bgm.isPlaying);
        Assert.Equal("option_but_2", Sprite("bgm_btn_img"));
    }

    [Fact]
    public void SoundButtonSilencesTheClick()
    {
        Tap("optionBtn2", "optionBtn4");
        Assert.Null(audio.eff.lastPlayed);
        Assert.Equal("option_but_1", Sprite("sound_btn_img"));
        Tap("helpCloseBtn", "optionBtn2", "optionBtn4");
        Assert.Equal("eff12", audio.eff.lastPlayed.name);
    }

    [Fact]
    public void BlindButtonChangesItsSprite()
    {
        Tap("optionBtn3");
        Assert.True(jsGameManager.isBlind);
        Assert.Equal("option_but_2", Sprite("blind_btn_img"));
        Tap("optionBtn3");
        Assert.Equal("option_but_1", Sprite("blind_btn_img"));
    }

    [Fact]
    public void HelpOpensBlocksOptionButtonsAndCloses()
    {
        Tap("optionBtn4", "optionBtn1");
        Assert.True(jsGameManager.isHelp && jsGameManager.isBgm && game.helpPanel.activeSelf);
        Tap("helpCloseBtn");
        Assert.False(jsGameManager.isHelp || game.helpPanel.activeSelf);
    }

    [Fact]
    public void CloseAndEscapeHideOptionsAndShowMenu()
    {
        foreach (var tap in new[] { "closeBtn", "Escape" })
        {
            game.optionPanel.SetActive(true);
            game.menuPanel.SetActive(false);
            Tap(tap);
            Assert.False(game.optionPanel.activeSelf);
            Assert.True(game.menuPanel.activeSelf);
        }
    }

    [Fact]
    public void SavedOptionsAreRestoredInAFreshScene()
    {
        Tap("optionBtn1", "optionBtn3");
        Scene.Build(Application.persistentDataPath);
        Assert.False(jsGameManager.isBgm || audio.bgm.isPlaying);
        Assert.True(jsGameManager.isSound && jsGameManager.isBlind);
        Assert.Equal("option_but_1", Sprite("bgm_btn_img"));
        Assert.Equal("option_but_2", Sprite("blind_btn_img"));
    }
}
