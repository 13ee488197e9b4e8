/*
 * Checks the ways the player earns gold and the panels around them: the free-gold button, the
 * rewarded ad whose outcome and delay Advertisement.Ready sets beforehand, and the cooldown the ad
 * leaves in PagrValdymas.timer and timerPref. It also covers the unmuting of map music and two
 * exit buttons.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>Free gold, the rewarded ad and its cooldown, the music and the closing panels.</summary>
public class RewardTests
{
    [Fact]
    public void FreeGoldPaysTwentyAndShowsItsNotice()
    {
        Host host = Play.Started();
        Assert.False(Play.Obj("TrisdesimtTask").activeSelf);
        host.Do("click FreeGold");
        Assert.Equal(20, GoldScript.gold);
        Assert.Equal("20", Play.Part<Text>("GoldText").text);
        Assert.True(Play.Obj("TrisdesimtTask").activeSelf);
        Assert.Equal(20, Timer.minutes);
    }

    [Fact]
    public void WithNoAdTheNoInternetPanelShowsAndNothingIsPaid()
    {
        Host host = Play.Started();
        Assert.False(Play.Obj("NoInternet").activeSelf);
        // With no Ready call there is no ad to show, so after a second the NoInternet panel
        // appears and game time keeps running.
        host.Do("click WatchAd");
        host.Wait(1f);
        Assert.True(Play.Obj("NoInternet").activeSelf);
        Assert.Equal(0, GoldScript.gold);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void AFinishedAdPausesGameTimeThenPaysAndStartsASavedCooldown()
    {
        Host host = Play.Started();
        Play.Obj("ADS").SetActive(true);
        Advertisement.Ready(ShowResult.Finished, 1f);
        host.Do("click WatchAd");
        // Game time is frozen while the ad shows: Time.time is the same half a second later, and
        // nothing has been paid yet.
        float shown = Time.time;
        host.Wait(0.5f);
        Assert.Equal(shown, Time.time);
        Assert.Equal(0, GoldScript.gold);

        // At 1.1 s, the ad set to finish after 1 s has reported back, paying 20 gold and restoring
        // timeScale to 1.
        host.Wait(0.6f);
        Assert.Equal(20, GoldScript.gold);
        Assert.Equal("20", Play.Part<Text>("GoldText").text);
        Assert.True(Play.Obj("DesimtTask").activeSelf);
        Assert.False(Play.Obj("ADS").activeSelf);
        Assert.Equal(1f, Time.timeScale);
        host.Wait(2f);
        // Two seconds later the cooldown reads about 298, and timerPref holds the same value, so
        // the count is saved as it runs.
        Assert.InRange(PagrValdymas.timer, 297.5f, 298.5f);
        Assert.Equal(PagrValdymas.timer, PlayerPrefs.GetFloat("timerPref"));

        // Zeroing the static before reloading shows that the cooldown is read back from timerPref;
        // the wider lower bound allows for the frame that passes.
        PagrValdymas.timer = 0f;
        host.Do("reload");
        host.Wait(Host.Frame);
        Assert.InRange(PagrValdymas.timer, 297f, 298.5f);
        Assert.False(Play.Obj("NoInternet").activeSelf);
    }

    [Theory]
    [InlineData(ShowResult.Skipped)]
    [InlineData(ShowResult.Failed)]
    public void ASkippedOrFailedAdPaysNothing(ShowResult result)
    {
        // Skipped and failed ads pay nothing and start no cooldown, and game time resumes
        // afterwards.
        Host host = Play.Started();
        Advertisement.Ready(result, 0.5f);
        host.Do("click WatchAd");
        host.Wait(1f);
        Assert.Equal(0, GoldScript.gold);
        Assert.False(Play.Obj("DesimtTask").activeSelf);
        Assert.Equal(0f, PagrValdymas.timer);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void AnEnabledMapsMusicIsUnmutedEachFrame()
    {
        Host host = Play.Started();
        Play.Part<AudioSource>("DefaultM").mute = true;
        AudioSource off = Play.Part<AudioSource>("DesertM");
        // A disabled source stays muted, so only enabled map music is unmuted each frame.
        off.enabled = false;
        off.mute = true;
        host.Wait(Host.Frame);
        Assert.False(Play.Part<AudioSource>("DefaultM").mute);
        Assert.True(off.mute);
    }

    [Fact]
    public void ExitLevlGivesControlBackAndClosesTheStagePanel()
    {
        Host host = Play.Started();
        // LevelNr takes control from the player and the model while the stage panel is open;
        // ExitLevl hands control back and hides both the panel and itself.
        host.Do("click LevelNr");
        Assert.False(Play.Part<JudejimasMobile>("Player").enabled);
        Assert.False(Play.Part<AnimatorControl>("Žaidėjas").enabled);
        Assert.False(Play.Part<Text>("LevelNr").enabled);
        host.Do("click ExitLevl");
        Assert.True(Play.Part<JudejimasMobile>("Player").enabled);
        Assert.True(Play.Part<AnimatorControl>("Žaidėjas").enabled);
        Assert.True(Play.Part<Text>("LevelNr").enabled);
        Assert.False(Play.Obj("Levels").activeSelf);
        Assert.False(Play.Obj("ExitLevl").activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ExitSkinsGoesFromTheWardrobeBackToDead()
    {
        Host host = Play.Started();
        host.Do("click Skins");
        Assert.False(Play.Obj("Dead").activeSelf);
        Assert.True(Play.Obj("Wardrobe").activeSelf);
        host.Do("click ExitSkins");
        Assert.True(Play.Obj("Dead").activeSelf);
        Assert.False(Play.Obj("Wardrobe").activeSelf);
    }
}
