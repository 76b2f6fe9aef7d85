/*
 * Plays the makeover, Level3 and both dress-up managers step by step, with each step named in a
 * string. It checks what a player would see: active and clickable objects, sprite names, alphas
 * and saved prefs. Shared fields of tempVar and PlayerPrefs are set before a load or read after
 * one.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 9, 10, 17 and 18: the makeover, the Level3 dress-up and the two dress-up managers.</summary>
public class DressTests : Play
{
    /// <summary>Drags a panel's second button onto the model (the hit area at the origin).</summary>
    void Drop(int panel, string at = "mouse 0 0") => Do("changeBtns " + panel, "bDragItems " + (4 * panel + 1), at, "dragItem", "dropItems");

    [Fact]
    public void TheMakeoverFillsSixSlotsAndCarriesTheMakeupToLevel3()
    {
        Do("load MakeOver", "changeBtns 0");
        Assert.Equal("panel in", Get("tray.state"));
        Do("nextBtn");
        Assert.True(Active("setBtns.1"));
        Assert.False(Active("setBtns.0"));
        Do("prevBtn", "nextIcon");
        Assert.False(Clickable("icons.0"));
        Assert.True(Clickable("icons.3"));

        // Dropped at (500, 500), away from the hit area at the origin, the button ends at (360,
        // -100, 0) and the eye colour slot stays empty.
        Drop(0, "mouse 500 500");
        Assert.Equal(new Vector3(360, -100, 0), Obj("Btns.1").transform.position);
        Assert.Null(Sprite("eyeColor"));

        // Slot s uses panel 2s and button 8s + 1. The sixth slot therefore drops button 41, which
        // is why the lips show BtnSp41, and done stays unclickable until all six are filled.
        for (int slot = 0; slot < 6; slot++)
        {
            Assert.False(Clickable("done"));
            Drop(2 * slot);
        }
        Assert.Equal("BtnSp41", Sprite("lips"));
        Assert.True(Clickable("done"));
        Do("endGame");
        Assert.True(Clickable("nxt2"));

        // The lips sprite from the makeover shows at full alpha on Level3's sixth makeup slot.
        Do("load Level3");
        Assert.Equal(1f, Alpha("makeup.5"));
        Assert.Equal("BtnSp41", Sprite("makeup.5"));
    }

    [Fact]
    public void Level3DressesEightCategoriesThenEnds()
    {
        Do("load Level3");
        // Loaded without the makeover, Level3 shows makeup slot 0 fully transparent.
        Assert.Equal(0f, Alpha("makeup.0"));
        // Category c uses panel 2c, so the last one, panel 14, drops button 57 and sets the band
        // to BtnSp57.
        for (int category = 0; category < 8; category++)
        {
            Assert.False(Clickable("done"));
            Drop(2 * category);
        }
        Assert.Equal("BtnSp57", Sprite("band"));
        Assert.True(Clickable("done"));

        Do("endGame");
        Assert.True(Clickable("nxt2"));
        Assert.True(Clickable("more"));
        Assert.True((bool)Get("Flower1.isPlaying"));
    }

    [Fact]
    public void DressupManagerLocksPropsFromMakeFitUnlocksByAdAndFinishes()
    {
        // In the manager, part 0's third prop starts locked, and its reward badge sits 45 right
        // and 30 down from it.
        Do("load MenuPage", "load DressupManager", "ShowPanel3Parts 0");
        Assert.False(Clickable("panel3PropsImg.2"));
        Assert.Equal(Obj("panel3PropsImg.2").transform.position + new Vector3(45, -30, 0), Obj("reward1").transform.position);

        // After the ad closes, the prop stays locked for 59 frames and is free by frame 70; the
        // first digit of MakeFit records the unlock.
        Do("rewardAdClick reward1", "AdcloseandPlay", "frames 59");
        Assert.False(Clickable("panel3PropsImg.2"));
        Do("frames 11");
        Assert.True(Clickable("panel3PropsImg.2"));
        Assert.False(Active("reward1"));
        Assert.Equal("100000000000", Prefs("MakeFit"));

        // A drag ending at (500, 500) sets no sprite and leaves the prop at (-90, -200, 0).
        Do("mouse 500 500", "BeginDrag panel3PropsImg.3", "OnDrag panel3PropsImg.3", "EndDrag panel3PropsImg.3");
        Assert.Null(Sprite("modelParts.0"));
        Assert.Equal(new Vector3(-90, -200, 0), Obj("panel3PropsImg.3").transform.position);

        Do("mouse 0 0");
        // With the pointer on the origin, one drop for each of the six parts shows the done
        // button, marks Level[1] and names tempVar.makeup[5] modelPropsSpr43.
        for (int part = 0; part < 6; part++)
        {
            Assert.False(Active("doneBtn"));
            Do("ShowPanel3Parts " + part, "BeginDrag panel3PropsImg.3", "OnDrag panel3PropsImg.3", "EndDrag panel3PropsImg.3");
        }
        Assert.True(Active("doneBtn"));
        Assert.Equal(1, tempVar.Level[1]);
        Assert.Equal("modelPropsSpr43", tempVar.makeup[5].name);

        Do("LevelFinished");
        Assert.True(Active("nextBtn"));
        Assert.False(Active("panel2"));
        Assert.Equal("panel out", Get("panel3.state"));

        // With GAME_UNLOCK at 1, a fresh load shows the prop unlocked without an ad.
        PlayerPrefs.SetInt("GAME_UNLOCK", 1);
        Do("load DressupManager", "ShowPanel3Parts 0");
        Assert.True(Clickable("panel3PropsImg.2"));
    }

    [Fact]
    public void DressupManager1WearsTheMakeupAndSavesUnlocksPerMode()
    {
        // The makeup is set before the load: makeup slot 5 shows in the default mode, and makeup1
        // slot 0 shows only in Girl1 mode.
        tempVar.makeup[5] = new Sprite { name = "lipstick" };
        tempVar.makeup1[0] = new Sprite { name = "blush" };
        Do("load MenuPage", "load DressupManager1");
        Assert.Equal("lipstick", Sprite("makeParts.5"));
        Assert.Null(Sprite("makeParts.0"));

        Do("ShowPanel3Parts 0");
        Assert.False(Clickable("panel3PropsImg.2"));
        Do("rewardAdClick reward1", "AdcloseandPlay");
        Assert.True(Clickable("panel3PropsImg.2"));
        // Here the unlock follows the ad close with no frames run, and it is saved in GirlFit.
        Assert.Equal("100000000000", Prefs("GirlFit"));

        Do("load DressupManager1 Girl1");
        Assert.Equal("blush", Sprite("makeParts.0"));
        // In Girl1 mode the unlock goes to GirlFit2, and part 1's prop sets the third digit.
        Do("ShowPanel3Parts 1", "rewardAdClick reward1", "AdcloseandPlay");
        Assert.Equal("001000000000", Prefs("GirlFit2"));

        Do("mouse 0 0");
        for (int part = 0; part < 6; part++)
            Do("ShowPanel3Parts " + part, "BeginDrag panel3PropsImg.0", "OnDrag panel3PropsImg.0", "EndDrag panel3PropsImg.0");
        Assert.True(Active("doneBtn"));
    }
}
