/*
 * Drives the scene as example/ builds it and checks the results through the statics, sprite names,
 * panels and saved file. The constructor resets every static a test changes and rebuilds the scene
 * in a new empty folder, so each test starts from the default options. Taps go through Scene.Tap
 * in order, exactly as the command line sends them.
 */
using System;
using System.IO;
using static Scene;
using static jsGameManager;
using UnityEngine;
using Xunit;

// Through the scene as example/ builds it; one class, so no two tests share the statics at once.
public class SceneTests
{
    public SceneTests()
    {
        myCoin = nGPGSLogin = 0;
        isHelp = isPurchase = js_ItemSelect.isReview = StoreBilling.paid = false;
        state = STATE.GAME_READY;
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        // The folder is new and empty, so no option.dat exists and Start applies the defaults:
        // music 1, sound 1, blind 0.
        Scene.Build(Directory.CreateTempSubdirectory().FullName);
    }

    static void Tap(params string[] taps) => Array.ForEach(taps, Scene.Tap);

    [Fact]
    public void CoinLabelShowsMyCoinAtStartAndAfterSetCoin()
    {
        Assert.Equal("0", label.text);
        myCoin = 25;
        GameObject.Find("coinLabel").SendMessage("setCoin", null, SendMessageOptions.DontRequireReceiver);
        Assert.Equal("25", label.text);
    }

    [Fact]
    public void BgmButtonTurnsMusicAndSpriteOffAndOnAndSaves()
    {
        // Music starts on, so the first tap turns it off, shows option_but_1, and saves 0 on the
        // file's first line.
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
        // Sound goes off first, so opening help plays no clip.
        Tap("optionBtn2", "optionBtn4");
        Assert.Null(audio.eff.lastPlayed);
        Assert.Equal("option_but_1", Sprite("sound_btn_img"));
        // Help is closed first because option buttons are expected to do nothing while help is
        // open. Sound is then back on, and the help tap leaves eff12.
        Tap("helpCloseBtn", "optionBtn2", "optionBtn4");
        Assert.Equal("eff12", audio.eff.lastPlayed.name);
    }

    [Fact]
    public void BlindButtonChangesItsSprite()
    {
        Tap("optionBtn3");
        Assert.True(isBlind);
        Assert.Equal("option_but_2", Sprite("blind_btn_img"));
        Tap("optionBtn3");
        Assert.Equal("option_but_1", Sprite("blind_btn_img"));
    }

    [Fact]
    public void HelpOpensBlocksOptionButtonsAndCloses()
    {
        // optionBtn1 is tapped while help is open, so isBgm staying true shows the tap was
        // blocked.
        Tap("optionBtn4", "optionBtn1");
        Assert.True(isHelp && isBgm && game.helpPanel.activeSelf);
        Tap("helpCloseBtn");
        Assert.False(isHelp || game.helpPanel.activeSelf);
    }

    [Fact]
    public void CloseAndEscapeHideOptionsAndShowMenuRestartingTheAd()
    {
        foreach (var tap in new[] { "closeBtn", "Escape" })
        {
            // Each pass restores the open options and the hidden menu before its tap.
            game.optionPanel.SetActive(true);
            game.menuPanel.SetActive(false);
            Tap(tap);
            Assert.False(game.optionPanel.activeSelf);
            Assert.True(game.menuPanel.activeSelf);
            Assert.Equal("brickAni", game.menuAd.GetComponent<Animation>().playing);
        }
    }

    [Fact]
    public void SavedOptionsAreRestoredInAFreshScene()
    {
        // Saves music off and blind on, then rebuilds over the same folder so Start reads them
        // back.
        Tap("optionBtn1", "optionBtn3");
        Scene.Build(Application.persistentDataPath);
        Assert.False(isBgm || audio.bgm.isPlaying);
        Assert.True(isSound && isBlind);
        Assert.Equal("option_but_1", Sprite("bgm_btn_img"));
        Assert.Equal("option_but_2", Sprite("blind_btn_img"));
    }

    [Fact]
    public void SignInThenOutMovesLoginAndSprite()
    {
        Assert.Equal("but_leader_4", Sprite("GPGS_log"));
        Tap("optionBtn5");
        Assert.Equal((1, "but_leader_3"), (nGPGSLogin, Sprite("GPGS_log")));
        Tap("optionBtn5");
        Assert.Equal((0, "but_leader_4"), (nGPGSLogin, Sprite("GPGS_log")));
    }

    [Fact]
    public void SignInIsRefusedOfflineAndOtherLoginValuesDoNothing()
    {
        // A login of 2 is neither 0 nor 1, so the tap is expected to sign neither in nor out.
        nGPGSLogin = 2;
        Tap("optionBtn5");
        Assert.Equal(2, nGPGSLogin);
        nGPGSLogin = 0;
        // With the network marked unreachable, sign-in is refused and the login stays 0.
        Tap("offline", "optionBtn5");
        Assert.Equal(0, nGPGSLogin);
        nGPGSLogin = 1;
        // checkImg with a login of 1 is still expected to leave the signed-out sprite.
        GameObject.Find("optionBtn5").GetComponent<js_OptionBtn>().checkImg();
        Assert.Equal("but_leader_4", Sprite("GPGS_log"));
    }

    [Fact]
    public void PauseButtonsResumeReplayAndLeaveToTheListWithTheBanner()
    {
        foreach (var (tap, next) in new[] { ("resumeBtn", STATE.GAME_PLAY), ("replayBtn", STATE.GAME_READY), ("listBtn", STATE.GAME_END) })
        {
            // Each pass reopens the pause panel, and the expected state follows the tap: resume,
            // replay, list.
            game.pausePanel.SetActive(true);
            Tap(tap);
            Assert.Equal(next, state);
            Assert.False(game.pausePanel.activeSelf);
        }

        // Only the last tap, listBtn, goes back to the menu.
        Assert.True(game.menuPanel.activeSelf && BannerAd.shown);
    }

    [Fact]
    public void BuyingCoinsAddsThemOnlyWhenPaid()
    {
        // resumeBtn first puts the round in GAME_PLAY. With paid still false, the purchase fails,
        // so the count stays 0.
        Tap("resumeBtn", "addCoin");
        Assert.Equal((0, "0", false), (myCoin, label.text, isPurchase));
        StoreBilling.paid = true;
        Tap("addCoin");
        Assert.Equal((100, "100", false), (myCoin, label.text, isPurchase));
    }

    [Fact]
    public void NoCoinsAreBoughtDuringAPurchaseOrReviewOrOutsideARound()
    {
        StoreBilling.paid = true;
        // Each addCoin here is blocked by exactly one condition: the round is GAME_READY, then
        // GAME_END, then a purchase is in progress, then a review is on.
        Tap("addCoin");
        state = STATE.GAME_END;
        Tap("addCoin");
        state = STATE.GAME_PLAY;
        isPurchase = true;
        Tap("addCoin");
        isPurchase = false;
        js_ItemSelect.isReview = true;
        Tap("addCoin");
        Assert.Equal(0, myCoin);
    }

    [Fact]
    public void TappingTheMenuAdOpensTheBrickStorePage()
    {
        Tap("menuAd");
        // The tap is expected to open the menu's store address, which Application.lastURL keeps.
        Assert.Equal(game.menuPanel.GetComponent<js_Menu>().brickURL, Application.lastURL);
    }
}
