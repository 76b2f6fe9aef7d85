/*
 * Opens exercises from the Menu and MenuPage scenes and plays them with slide values, drags,
 * treadmill buttons and frame counts. It then checks bar scale, the Level flags, levelCount, ticks
 * and the next button. Ticked is compared with arrays of the indices expected to be marked.
 * Exercise numbers given to loadLevel and used in Level are zero-based, while the time fields are
 * named one-based.
 */
using Xunit;

/// <summary>Jobs 1 to 5 and 11, 12: the menus open an exercise, and the gym scores and ends it.</summary>
public class GymTests : Play
{
    /// <summary>
    /// Always loads the Menu first, so each exercise opens from a freshly loaded menu.
    /// </summary>
    void Open(int exercise) => Do("load Menu", "loadLevel " + exercise);

    [Fact]
    public void TheChosenExerciseOpensWithItsPadGroupTicksAndAFrozenBike()
    {
        // Marking exercise 3 done beforehand shows its tick when exercise 9 opens. The bike model
        // starts in state EightEx1 with speed 0.
        Do("load Menu", "set tempVar.Level.3 1", "loadLevel 9");

        Assert.True(Active("GamePanel.9"));
        Assert.False(Active("GamePanel.0"));
        Assert.Equal(new[] { 4 }, Ticked("padSet", 7));
        Assert.Equal(new[] { 3 }, Ticked("Tick", 21));
        Assert.Equal("EightEx1", Get("EightGirl.state"));
        Assert.Equal(0f, Get("EightGirl.speed"));

        Open(16);
        Assert.Equal(new[] { 5 }, Ticked("padSet", 7));
    }

    [Fact]
    public void TwentyTwoPhaseRepsFillTheBarAndEndTheExercise()
    {
        Open(0);
        // Twenty top-and-back reps fill exercise 0's bar, mark it done and set levelCount to 1.
        Repeat(20, "firstSlide 1", "firstSlide 0");

        Assert.True((float)Get("Slide1.localScale.x") >= 1);
        Assert.Equal(1, tempVar.Level[0]);
        Assert.Equal(1, tempVar.levelCount);
        Assert.Equal(1f, Alpha("Tick.0"));
        Assert.False(Clickable("GamePanel.0"));
        // The next button becomes clickable exactly 60 frames after the end, which is one second.
        Do("frames 59");
        Assert.False(Clickable("next"));
        Do("frames 1");
        Assert.True(Clickable("next"));

        Do("load Menu");
        Assert.Equal(new[] { 0 }, Ticked("Tick", 9));
    }

    [Theory]
    [InlineData(1, "firstSlide")]
    [InlineData(3, "ThirdSlide")]
    [InlineData(5, "fifthSlide")]
    [InlineData(16, "SixteenthSlide")]
    [InlineData(18, "EigthteenthSlide")]
    [InlineData(19, "nineteenthSlide")]
    [InlineData(20, "TwentySlide")]
    [InlineData(21, "TwentyOneSlide")]
    public void ARepCountsOnlyAfterTheTopInEitherPhaseAndTheEndComesOnASecondPhaseStep(int exercise, string slide)
    {
        var time = "time" + exercise;
        Open(exercise - 1);
        // A half-way step and back counts nothing.
        Do(slide + " 0.5", slide + " 0");
        Assert.Equal(0f, Get(time));

        // Each top-and-back adds 0.05 while the 0.5 step adds nothing, so two rounds give 0.05 and
        // then 0.1, checked to four places.
        foreach (var full in new[] { 0.05f, 0.1f })
        {
            Do(slide + " 1", slide + " 0", slide + " 0.5", slide + " 0");
            Assert.Equal(full, (float)Get(time), 4);
        }

        // From 0.96, one more rep makes 1.01, which fills the bar without ending the exercise; the
        // next rep ends it.
        Do("set " + time + " 0.96", slide + " 1", slide + " 0");
        Assert.True((float)Get(time) >= 1);
        Assert.Equal(0, tempVar.Level[exercise - 1]);

        Do(slide + " 1", slide + " 0");
        Assert.Equal(1, tempVar.Level[exercise - 1]);
    }

    [Fact]
    public void TenOnePhaseRepsEndTheExercise()
    {
        Open(1);
        // Nine one-phase reps leave the exercise open; the tenth ends it and ticks Tick.1.
        Repeat(9, "secondSlide 1", "secondSlide 0");
        Assert.Equal(0, tempVar.Level[1]);

        Do("secondSlide 1", "secondSlide 0");
        Assert.Equal(1, tempVar.Level[1]);
        Assert.Equal(1f, Alpha("Tick.1"));
    }

    [Fact]
    public void TheTreadmillFillsPerFrameAtItsSpeedAndEndsOnce()
    {
        // The treadmill is pad group 2, and ten frames before startTreadmill add nothing.
        Open(6);
        Assert.Equal(new[] { 2 }, Ticked("padSet", 7));
        Do("frames 10");
        Assert.Equal(0f, Get("Slide7.localScale.x"));

        Do("startTreadmill", "addSpeed", "addSpeed");
        Assert.Equal("5", Get("disp.text"));
        Assert.Equal("tRun", Get("TreadAni.state"));
        Do("lowSpeed");
        Assert.Equal("4", Get("disp.text"));
        Assert.Equal("tWalk", Get("TreadAni.state"));
        // A hundred frames at speed 4 add about 0.03, about 0.0003 a frame; after the stop, a
        // hundred more add nothing.
        Do("frames 100", "stopTreadMill");
        var stopped = (float)Get("Slide7.localScale.x");
        Assert.InRange(stopped, 0.029f, 0.031f);
        Do("frames 100");
        Assert.Equal(stopped, Get("Slide7.localScale.x"));

        // After a restart and two speed-ups, 2000 frames end the exercise. A further start adds
        // nothing to levelCount and leaves speed at 0.
        Do("startTreadmill", "addSpeed", "addSpeed", "frames 2000");
        Assert.Equal(1, tempVar.Level[6]);
        Assert.Equal(1, tempVar.levelCount);
        Assert.Equal("New State", Get("TreadAni.state"));
        Do("startTreadmill", "frames 100");
        Assert.Equal(1, tempVar.levelCount);
        Assert.Equal(0, Get("speed"));
    }

    [Fact]
    public void PedallingTheBikeFillsItsBarKeepsProgressOverAStopAndEndsOnce()
    {
        // Five hundred drags bring the bike to animator speed 0.5 and move the hand. Stopping sets
        // the speed to 0 but keeps the bar near 0.5.
        Open(7);
        var start = Obj("hand").transform.position;
        Repeat(500, "dragHand");
        Assert.Equal(0.5f, Get("EightGirl.speed"));
        Assert.NotEqual(start, Obj("hand").transform.position);

        Do("stopCycle");
        Assert.Equal(0f, Get("EightGirl.speed"));
        Assert.InRange((float)Get("Slide8.localScale.x"), 0.49f, 0.51f);

        // 501 more drags, 1001 in all, end the exercise and freeze the bike, and ten further drags
        // do not count it twice.
        Repeat(501, "dragHand");
        Assert.Equal(1, tempVar.Level[7]);
        Assert.Equal(0f, Get("EightGirl.speed"));
        Repeat(10, "dragHand");
        Assert.Equal(1, tempVar.levelCount);
    }

    [Fact]
    public void MenuTicksDoneExercisesAndShowsNextOnlyForAWholeGroup()
    {
        // With 0, 1 and 3 done but not 2, next stays unclickable, and loading the menu resets
        // levelCount from 3 to 0.
        Do("set tempVar.Level.0 1", "set tempVar.Level.1 1", "set tempVar.Level.3 1", "set tempVar.levelCount 3", "load Menu");
        Assert.Equal(new[] { 0, 1, 3 }, Ticked("Tick", 9));
        Assert.False(Clickable("next"));
        Assert.Equal(0, tempVar.levelCount);

        // Adding exercise 2 completes 0 to 3, so next shows at full alpha and becomes clickable.
        Do("set tempVar.Level.2 1", "load Menu");
        Assert.Equal(1f, Alpha("next"));
        Assert.True(Clickable("next"));

        Do("loadLevel 4");
        Assert.True(Active("GamePanel.4"));
        Assert.Equal(4, tempVar.loadLvl);
    }

    [Fact]
    public void MenuPageSetsUpTheSavesTicksAndOpensAnExercise()
    {
        // A first load writes saves of zeros: 20 digits for GirlFit and GirlFit2, and 12 for
        // MakeFit.
        Do("load MenuPage");
        Assert.Equal(new string('0', 20), Prefs("GirlFit"));
        Assert.Equal(new string('0', 12), Prefs("MakeFit"));
        Assert.Equal(new string('0', 20), Prefs("GirlFit2"));
        Assert.False(Active("next"));

        // With 18, 19 and 20 done, those three of 21 ticks show, next appears and info hides.
        Do("set tempVar.Level.18 1", "set tempVar.Level.19 1", "set tempVar.Level.20 1", "load MenuPage");
        Assert.Equal(new[] { 18, 19, 20 }, Ticked("Tick", 21));
        Assert.True(Active("next"));
        Assert.False(Active("info"));

        Do("loadLevel 13");
        Assert.True(Active("GamePanel.13"));
    }
}
