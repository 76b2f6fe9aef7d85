/*
 * Drives the three stages of the Level2 facial through pointer and drag commands. Each test starts
 * fresh, so StageOne and StageTwo replay the earlier stages to build the state a later stage
 * needs. Scrub presses a tool's begin command at the origin and then sends its drag command 501
 * times. Rinse is the shower scrub used between tools.
 */
using Xunit;

/// <summary>Jobs 6 to 8: the spa facial's three stages (Level2), each tool dragged over the face.</summary>
public class SpaTests : Play
{
    void Rinse() => Scrub("beginDragShower", "startDragShower");

    void Scrub(string begin, string drag)
    {
        // The pointer goes back to the origin before each tool, so every scrub works at the same
        // spot.
        Do("mouse 0 0", begin);
        Repeat(501, drag);
    }

    void StageOne()
    {
        Do("load Level2");
        Rinse();
        Scrub("bDragSoap", "dragSoap");
        Rinse();
        Scrub("bDragBrush1", "dragBrush1");
        Rinse();
        Scrub("bDragSteamer", "dragStreamer");
    }

    void StageTwo()
    {
        Do("Set2", "bDragPimp");
        // Twelve spots at y 150, with x = -220 + 40i: i = 0 gives -220 and i = 11 gives 220. Each
        // spot gets six drags.
        for (int i = 0; i < 12; i++)
            Repeat(6, "mouse " + (-220 + 40 * i) + " 150", "dragPimp");
        // The clipper is worked at two points, -60 and 60 at height 220; afterwards both eyebrows
        // end at alpha 0.
        Do("bDragClipper", "mouse -60 220");
        Repeat(501, "dragClipper");
        Do("mouse 60 220");
        Repeat(501, "dragClipper");
    }

    [Fact]
    public void ShowerSoapBrushAndSteamerLeadToTheNextStage()
    {
        Do("load Level2");
        Assert.True(Clickable("Items.1"));
        Rinse();
        Assert.True(Clickable("Items.0"));
        // The rinse leaves the slide at zero width.
        Assert.Equal(0f, Get("slide.localScale.x"));
        Assert.Equal(1f, Alpha("water"));
        // The water fades out: after 90 frames it is between 0.4 and 0.6, and after 180 frames it
        // is gone.
        Do("frames 90");
        Assert.InRange(Alpha("water"), 0.4f, 0.6f);
        Do("frames 90");
        Assert.Equal(0f, Alpha("water"));

        Scrub("bDragSoap", "dragSoap");
        Assert.Equal(1, Get("showerMode"));
        Rinse();
        Assert.True(Clickable("Items.2"));
        Scrub("bDragBrush1", "dragBrush1");
        Rinse();
        Assert.True(Clickable("Items.3"));
        Assert.Equal(0f, Alpha("next1"));
        Scrub("bDragSteamer", "dragStreamer");
        Assert.Equal(1f, Alpha("next1"));
        Assert.True(Clickable("next1"));
    }

    [Fact]
    public void ClearedPimplesAndTrimmedEyebrowsLeadToTheLastStage()
    {
        StageOne();
        // At 500,500 the tool is away from the face, so ten drags leave pimple 0 fully visible.
        Do("Set2", "bDragPimp", "mouse 500 500");
        Repeat(10, "dragPimp");
        Assert.Equal(1f, Alpha("pimp.0"));

        StageTwo();
        // A range is used because the fade may stop just above zero.
        Assert.InRange(Alpha("pimp.11"), 0f, 1e-6f);
        Assert.Equal(0f, Alpha("eyeBrow.0"));
        Assert.Equal(0f, Alpha("eyeBrow.1"));
        Assert.Equal(1f, Alpha("next2"));
        Assert.True(Clickable("next2"));
    }

    [Fact]
    public void MaskCucumbersCountdownRinseAndRoseEndTheFacial()
    {
        StageOne();
        StageTwo();
        Do("Set3");
        Scrub("bDragBrush2", "dragBrush2");
        Assert.Equal(1f, Alpha("VioletMask"));
        // One cucumber is dropped at each eye position, -40 and 40 at height 100.
        Do("bDragCucumber", "mouse -40 100", "dragCucumber", "dropCucumber");
        Do("bDragCucumber", "mouse 40 100", "dragCucumber", "dropCucumber");
        Assert.Equal(1f, Alpha("cucum.1"));
        Assert.Equal("cucumSp2", Sprite("Items.7"));

        // At 700 frames the countdown shows and the cucumbers can't be clicked; 220 more frames
        // bring it to 0:0.
        Do("frames 700");
        Assert.Equal(1f, Alpha("timeDisp"));
        Assert.False(Clickable("cucum.0"));
        Do("frames 220");
        Assert.Equal("0:0", Get("disp.text"));
        Assert.Equal(0f, Alpha("timeDisp"));
        Assert.True(Clickable("cucum.0"));

        // Removing both cucumbers puts the item's sprite back to cucumSp0.
        Do("clickCucum1", "clickCucum2");
        Assert.Equal("cucumSp0", Sprite("Items.7"));
        Rinse();
        Assert.Equal(0f, Alpha("VioletMask"));
        Scrub("bDragRose", "dragRose");
        Assert.Equal(1f, Alpha("rose"));
        Assert.True(Clickable("next3"));

        // Resetting stage three locks next3 and item 8 again.
        Do("ResetStageThree");
        Assert.False(Clickable("next3"));
        Assert.False(Clickable("Items.8"));
    }
}
