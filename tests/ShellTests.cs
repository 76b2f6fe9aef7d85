/*
 * Tests for the menu shell. Each test loads a scene through host commands, then checks positions,
 * the music mute, sprite names, PlayerPrefs flags and active states. The store test changes two
 * static things, UnityPurchasing.paymentApproved and the console writer. Both are put back in
 * finally blocks so later tests start unchanged.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>Jobs 13 to 16, 19 and 20: carousel, mute, pointer, store, reward unlocks and more games.</summary>
public class ShellTests : Play
{
    /// <summary>
    /// World position, so the panel and marker positions compare in one space.
    /// </summary>
    Vector3 Position(string path) => Obj(path).transform.position;

    [Fact]
    public void TheBackgroundCarouselWrapsOverFourPanels()
    {
        Do("load MenuPage");
        // Each moveLeft brings the next panel to MidPos: 1, 2, 3, then back to 0. After 15 frames
        // the panel is still moving, and by 30 frames it has arrived.
        foreach (var panel in new[] { 1, 2, 3, 0 })
        {
            Do("moveLeft", "frames 15");
            Assert.NotEqual(Position("MidPos"), Position("panelsBG." + panel));
            Do("frames 15");
            Assert.Equal(Position("MidPos"), Position("panelsBG." + panel));
        }
        // After the four moves, panel 3 has passed to the left slot.
        Assert.Equal(Position("LeftPos"), Position("panelsBG.3"));

        // One step right brings panel 3 back to the middle and pushes panel 0 to the right slot.
        Do("moveRight", "frames 30");
        Assert.Equal(Position("MidPos"), Position("panelsBG.3"));
        Assert.Equal(Position("RightPos"), Position("panelsBG.0"));
    }

    [Fact]
    public void MuteTurnsTheMusicOffAndOnAndCarriesToTheNextScene()
    {
        Do("load MenuPage", "muteSound", "frames 1");
        Assert.True(Obj("Music").GetComponent<AudioSource>().mute);
        Assert.Equal("SpSwap1", Sprite("MuteSound"));

        // The mute set on MenuPage is still in force after Level2 loads, so it survives the scene
        // change.
        Do("load Level2");
        Assert.True(Obj("Music").GetComponent<AudioSource>().mute);
        Assert.Equal("SpSwap1", Sprite("MuteSound"));

        Do("muteSound", "frames 1");
        Assert.False(Obj("Music").GetComponent<AudioSource>().mute);
        Assert.Equal("SpSwap0", Sprite("MuteSound"));
    }

    [Fact]
    public void TheFollowerGoesUnderThePointer()
    {
        // The follower takes the pointer's x and y on drag, with z at 0.
        Do("load Level2", "mouse 40 60", "onDrag");
        Assert.Equal(new Vector3(40, 60, 0), Position("MouseFollower"));
    }

    [Fact]
    public void TheStoreShowsPricesDeclinesUnpaidSellsWhenApprovedAndRestoresOnApple()
    {
        Do("load Store");
        Assert.Equal("USD 0", Get("PrizeTxts.0.text"));
        Assert.Equal("USD 0", Get("PrizeTxts.1.text"));

        // Without payment approval, none of the three purchases sets a flag, and the remove-ads
        // button stays shown.
        Do("buyNoAds", "buyUnlockAll", "BuyConsumable");
        Assert.Equal(0, PlayerPrefs.GetInt("GAME_NOADS", 0));
        Assert.Equal(0, PlayerPrefs.GetInt("GAME_UNLOCK", 0));
        Assert.True(Active("removeAdsBtn"));

        UnityPurchasing.paymentApproved = true;
        try
        {
            // Even when approved, the consumable leaves GAME_NOADS untouched.
            Do("BuyConsumable");
            Assert.Equal(0, PlayerPrefs.GetInt("GAME_NOADS", 0));
            Do("buyNoAds");
            Assert.Equal(1, PlayerPrefs.GetInt("GAME_NOADS", 0));
            Assert.False(Active("removeAdsBtn"));
            Assert.Equal("Ads Removed Successfully for 7 Days.", Get("info_txt.0.text"));
            Do("buyUnlockAll");
            Assert.Equal(1, PlayerPrefs.GetInt("GAME_UNLOCK", 0));
            Assert.False(Active("unlockall_btn"));
        }
        finally
        {
            UnityPurchasing.paymentApproved = false;
        }

        // Console output is captured to read the restore log, and the original writer is put back
        // even if a command throws.
        var log = new System.IO.StringWriter();
        var console = System.Console.Out;
        System.Console.SetOut(log);
        try
        {
            // The first restore runs on LinuxPlayer and is refused. The second runs after the
            // platform is switched to IPhonePlayer and goes on.
            Do("RestorePurchases", "set Application.platform IPhonePlayer", "RestorePurchases");
        }
        finally
        {
            System.Console.SetOut(console);
        }
        Assert.Contains("Not supported on this platform. Current = LinuxPlayer", log.ToString());
        Assert.Contains("RestorePurchases continuing: True", log.ToString());

        // Both flags stay in PlayerPrefs, so a fresh Store load still hides both buttons.
        Do("load Store");
        Assert.False(Active("removeAdsBtn"));
        Assert.False(Active("unlockall_btn"));
    }

    [Fact]
    public void RewardButtonsLockTheirObjectsUntilAnAdIsWatched()
    {
        // One character per reward: "01000" marks reward 1 unlocked. Its button is hidden and its
        // object clickable, while reward 2's button shows and its object is locked.
        PlayerPrefs.SetString("RewardFit", "01000");
        Do("load RewardManager");
        Assert.Equal("RewardBtn-0", Get("rewardBtns.0.name"));
        Assert.False(Active("rewardBtns.1"));
        Assert.True(Clickable("rewardObjs.1"));
        Assert.True(Active("rewardBtns.2"));
        Assert.False(Clickable("rewardObjs.2"));
        Assert.False(Active("RewardBtnD"));

        // Watching the ad for RewardBtn-2 unlocks reward 2 and writes a 1 at index 2, so "01000"
        // becomes "01100".
        Do("rewardAdClick RewardBtn-2");
        Assert.True(Active("adPop1"));
        Do("closeAndPlayAd");
        Assert.False(Active("adPop1"));
        Assert.False(Active("rewardBtns.2"));
        Assert.True(Clickable("rewardObjs.2"));
        Assert.Equal("01100", Prefs("RewardFit"));

        // rewardOnStart off, as the Inspector would set it before the scene's first frame.
        Application.LoadLevel("RewardManager");
        // With rewardOnStart off, the unlock still saves, and index 4 changes "01100" to "01101".
        Do("set rewardOnStart false", "rewardAdClick RewardBtn-4", "closeAndPlayAd");
        Assert.Equal("01101", Prefs("RewardFit"));

        // With everything unlocked, loading the scene leaves no RewardManager object and no reward
        // buttons.
        PlayerPrefs.SetInt("GAME_UNLOCK", 1);
        Do("load RewardManager");
        Assert.Null(GameObject.Find("RewardManager"));
        Assert.Empty((GameObject[])Get("rewardBtns"));
    }

    [Fact]
    public void TheMoreButtonShowsTheMoreGamesPanel()
    {
        Do("load Menu");
        Assert.False(Active("moreGamesPanel"));
        Do("OnPointerClick");
        Assert.True(Active("moreGamesPanel"));
    }
}
