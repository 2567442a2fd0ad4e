/*
 * Checks the clock, health, the food stop, the bed and the therapy dog in MainGame by playing
 * frames with no keys or with movement keys. Each frame lasts 1/60 s, so a count of frames maps to
 * game time. The clock and health live in statics, which Game.Load resets before every test, and
 * some tests set or call them directly. Walking into the food stop, bed or dog works through the
 * frame step's box overlaps.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The clock, health, the food stop, the bed and the therapy dog.
public class TimeTests
{
    [Fact]
    public void TheClockStartsAtNoonAndGainsAnHourEveryFiveSeconds()
    {
        Game.Load("MainGame");
        Text clock = Object.FindObjectOfType<MeasureTime>().GetComponent<Text>();
        Assert.Equal("12:00 PM", clock.text);
        // 295 empty frames is about 4.92 s, just short of five; 10 more make 305 frames, about
        // 5.08 s, past it.
        Game.Play("295");
        Assert.Equal("12:00 PM", clock.text);
        Game.Play("10");
        Assert.Equal("1:00 PM", clock.text);
    }

    [Fact]
    public void UpdateTimeFlipsAtTwelveAndCountsADayOnlyFromPmToAm()
    {
        Game.Load("MainGame");
        // From noon, 10 hours gives 10 PM; 8 more passes twelve and gives 6 AM on day 1; 6 more
        // gives 12 PM; 11 more gives 11 PM; 1 more gives 12 AM and counts day 2.
        MeasureTime.updateTime(10);
        Assert.Equal("10 PM 0", MeasureTime.currTime + " " + MeasureTime.timeOfDay + " " + MeasureTime.daysPassed);
        MeasureTime.updateTime(8);
        Assert.Equal("6 AM 1", MeasureTime.currTime + " " + MeasureTime.timeOfDay + " " + MeasureTime.daysPassed);
        MeasureTime.updateTime(6);
        Assert.Equal("12 PM 1", MeasureTime.currTime + " " + MeasureTime.timeOfDay + " " + MeasureTime.daysPassed);
        MeasureTime.updateTime(11);
        Assert.Equal("11 PM 1", MeasureTime.currTime + " " + MeasureTime.timeOfDay + " " + MeasureTime.daysPassed);
        MeasureTime.updateTime(1);
        Assert.Equal("12 AM 2", MeasureTime.currTime + " " + MeasureTime.timeOfDay + " " + MeasureTime.daysPassed);
    }

    [Fact]
    public void MidnightWithoutSleepCostsFiveHealthOnce()
    {
        Game.Load("MainGame");
        Text label = Object.FindObjectOfType<HealthValues>().text;
        Slider bar = Object.FindObjectOfType<Slider>();
        // The load's frame only starts the scripts, so this frame is the first to run Update and
        // fill the label and bar.
        Game.Play("1");
        Assert.Equal("20/20", label.text);
        Assert.Equal(20, bar.value);
        Game.PlayUntil(12, "AM");
        // A couple of frames past midnight let the penalty apply; the further 600 frames, ten
        // seconds or two hours, must not apply it again.
        Game.Play("2");
        Assert.Equal("15/20", label.text);
        Game.Play("600");
        Assert.Equal("15/20", label.text);
        Assert.Equal(15, bar.value);
    }

    [Fact]
    public void FromDayFiveHealthDrainsByTheMealBlocksLeft()
    {
        Game.Load("MainGame");
        // Set before the first Update, so the first drain uses all 12 meal blocks: 20 - 12 = 8,
        // and the next frame's 8 - 12 is held at 0.
        MeasureTime.daysPassed = 5;
        Game.Play("1");
        Assert.Equal(20 - 12, PlayerHealth.curHealth);
        Game.Play("1");
        Assert.Equal("0/20", Object.FindObjectOfType<HealthValues>().text.text);
    }

    [Fact]
    public void AdjustingHealthKeepsItBetweenZeroAndTheMaximum()
    {
        Game.Load("MainGame");
        // Asking for -30 or +30 lands on the bounds 0 and 20.
        PlayerHealth.AddjustCurrentHealth(-30);
        Assert.Equal(0, PlayerHealth.curHealth);
        PlayerHealth.AddjustCurrentHealth(30);
        Assert.Equal(20, PlayerHealth.curHealth);
    }

    [Fact]
    public void TheFoodStopSpendsAMealBlockAndSaysSoForThreeSeconds()
    {
        Game.Load("MainGame");
        Text message = Object.FindObjectOfType<FoodText>().GetComponent<Text>();
        // 40 frames holding W bring the player up onto the food stop, which spends one of 12
        // blocks.
        Game.Play("W 40");
        Assert.True(message.enabled);
        Assert.Equal("You have spent one meal block.", message.text);
        Assert.Equal(11, PlayerHealth.mealBlocks);
        // 180 frames are three seconds, after which the message is hidden again.
        Game.Play("180");
        Assert.False(message.enabled);
    }

    [Fact]
    public void ASecondVisitInOneMealPeriodSpendsNothingUntilTheNextOpens()
    {
        Game.Load("MainGame");
        Text message = Object.FindObjectOfType<FoodText>().GetComponent<Text>();
        // Noon opens a meal period that lasts past the noon hour.
        Game.Play("W 40");
        // Stepping off and back on counts as a new entry, because overlaps are checked again each
        // frame.
        Game.Play("S 20");
        Game.Play("W 20");
        Assert.Equal("You have already spent a block. Please come back later.", message.text);
        Assert.Equal(11, PlayerHealth.mealBlocks);
        Game.Play("S 20");
        // Still inside the noon period at 1 PM, so nothing is spent; the test expects 6 PM to open
        // the next period.
        Game.PlayUntil(1, "PM");
        Game.Play("W 20");
        Assert.Equal(11, PlayerHealth.mealBlocks);
        Game.Play("S 20");
        Game.PlayUntil(6, "PM");
        Game.Play("W 20");
        Assert.Equal("You have spent one meal block.", message.text);
        Assert.Equal(10, PlayerHealth.mealBlocks);
    }

    [Fact]
    public void TheBedHealsCappedAndSkipsEightHours()
    {
        Game.Load("MainGame");
        Game.PlayUntil(12, "AM");
        // The midnight penalty leaves 15; lying down then heals to no more than 20 and moves the
        // clock from 12 AM to 8 AM.
        Game.Play("2");
        Assert.Equal(15, PlayerHealth.curHealth);
        Game.Play("S 50");
        Assert.Equal(20, PlayerHealth.curHealth);
        Assert.Equal("8:00 AM", Object.FindObjectOfType<MeasureTime>().GetComponent<Text>().text);
    }

    [Fact]
    public void SleepingIntoMidnightSparesThePenalty()
    {
        Game.Load("MainGame");
        Game.PlayUntil(4, "PM");
        // Sleeping at 4 PM skips eight hours straight to 12 AM, and the tests expect no midnight
        // penalty then.
        Game.Play("S 50");
        Game.Play("2");
        Assert.Equal("12:00 AM", Object.FindObjectOfType<MeasureTime>().GetComponent<Text>().text);
        Assert.Equal(20, PlayerHealth.curHealth);
    }

    [Fact]
    public void ATherapyDogComesAfter2000FramesAndHealsFive()
    {
        Game.Load("MainGame");
        // 1999 frames bring no dog; frame 2000 clones one at x 10.
        Game.Play("1999");
        Assert.Null(Game.Find("Dog(Clone)"));
        Game.Play("1");
        Assert.Equal(10f, Game.Find("Dog(Clone)").position.x);
        Game.PlayUntil(12, "AM");
        Game.Play("2");
        Assert.Equal(15, PlayerHealth.curHealth);
        // 110 frames holding D carry the player right to the dog at x 10, which takes health from
        // 15 back to 20.
        Game.Play("D 110");
        Assert.Equal(20, PlayerHealth.curHealth);
    }
}
