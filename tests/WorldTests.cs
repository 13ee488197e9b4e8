/*
 * Checks the per-world stage scripts, which read each world's saved stage to pick the scenery, the
 * LevelNr text and Score.lvlc. As KrentantysAkmenys.count reaches each world's thresholds, they
 * raise the stage, and they pay 10 gold once at the last one. It also covers the stage buttons and
 * the LvlD and LvlE switch between the stage view and the map view, which is saved in lvlPref.
 * Each Launch wipes preferences and statics, so each launch in a test starts from scratch.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The world scripts (DefLevel … SpoLevel), the stage buttons (Level1/2/3) and the switch
/// between the stage view and the map (LvlD/LvlE).</summary>
public class WorldTests
{
    static string LevelText => Play.Part<Text>("LevelNr").text;

    [Theory]
    [InlineData(1, "defLevel", "Lvl2", "Lvl1", 2)]
    [InlineData(2, "desLevel", "Lvl5", "Lvl4", 5)]
    [InlineData(3, "spaLevel", "Lvl8", "Lvl7", 8)]
    [InlineData(4, "winLevel", "Lvl11", "Lvl10", 11)]
    [InlineData(5, "islLevel", "Lvl17", "Lvl16", 14)]
    [InlineData(6, "swaLevel", "Lvl14", "Lvl13", 17)]
    [InlineData(7, "heaLevel", "Lvl20", "Lvl19", 20)]
    [InlineData(8, "spoLevel", "Lvl23", "Lvl22", 23)]
    public void TheSavedStageIsShown(int map, string key, string shown, string hidden, int lvlc)
    {
        // Launch alone, without the title wait, is enough here, because 0.1 s lets the stage
        // script apply the saved stage.
        Play.Launch(("mapPref", map), (key, 2)).Wait(0.1f);
        Assert.True(Play.Obj(shown).activeInHierarchy);
        Assert.False(Play.Obj(hidden).activeSelf);
        Assert.Equal("LEVEL - 2", LevelText);
        Assert.Equal(lvlc, Score.lvlc);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void SurvivingFiveStonesOnTheFirstStageUnlocksTheSecond()
    {
        Host host = Play.Started();
        host.Do("key up");
        while (KrentantysAkmenys.count < 5) host.Wait(Host.Frame);
        // One more frame after the count reaches 5 lets the stage script see it before its saved
        // keys are read.
        host.Wait(Host.Frame);
        Assert.Equal(1, PlayerPrefs.GetInt("l1"));
        Assert.Equal(2, PlayerPrefs.GetInt("defLevel"));
        Assert.Equal(new Color(1f, 0.95f, 0.15f), Play.Part<Text>("LevelTitle").color);
        Assert.True(Play.Part<AudioSource>("Maps").enabled);
        host.Do("reload");
        host.Wait(0.1f);
        Assert.Equal("LEVEL - 2", LevelText);
    }

    [Theory]
    [InlineData(1, "def", "l1", "DefDone", 5, 10, 15)]
    [InlineData(2, "des", "l2", "DesDone", 10, 15, 15)]
    [InlineData(3, "spa", "l3", "SpaDone", 15, 20, 25)]
    [InlineData(4, "win", "l4", "WinDone", 20, 20, 25)]
    [InlineData(5, "isl", "l5", "IslDone", 15, 20, 25)]
    [InlineData(6, "swa", "l6", "SwaDone", 20, 20, 25)]
    [InlineData(7, "hea", "l7", "HeaDone", 15, 20, 25)]
    [InlineData(8, "spo", "l8", "SpoDone", 15, 20, 25)]
    public void EachStagesCountUnlocksTheNextAndTheLastPaysTenGoldOnce(int map, string world, string unlocked, string done, int first, int second, int last)
    {
        Host host = Play.Started(("mapPref", map));
        // One below the first threshold leaves the unlock key at 0, so a threshold counts once it
        // is reached, not once it is passed.
        KrentantysAkmenys.count = first - 1;
        host.Wait(Host.Frame);
        Assert.Equal(0, PlayerPrefs.GetInt(unlocked));
        KrentantysAkmenys.count = first;
        host.Wait(Host.Frame);
        Assert.Equal(1, PlayerPrefs.GetInt(unlocked));
        Assert.Equal(2, PlayerPrefs.GetInt(world + "Level"));

        // Each later threshold is set after a reload, so the stage script starts from the saved
        // stage; the second threshold moves the world to stage 3 and the unlock key to 2.
        host.Do("reload");
        KrentantysAkmenys.count = second;
        host.Wait(0.1f);
        Assert.Equal(2, PlayerPrefs.GetInt(unlocked));
        Assert.Equal(3, PlayerPrefs.GetInt(world + "Level"));

        host.Do("reload");
        KrentantysAkmenys.count = last;
        // The last threshold pays 10 gold, shows DesimtTask and saves the world's done key.
        host.Wait(1f);
        Assert.Equal(10, GoldScript.gold);
        Assert.Equal("10", Play.Part<Text>("GoldText").text);
        Assert.Equal("10", Play.Part<Text>("GoldTextEnd").text);
        Assert.True(Play.Obj("DesimtTask").activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt(done));

        // With the done key saved, a further reload pays nothing more, leaves DesimtTask hidden
        // and shows stage 3.
        host.Do("reload");
        host.Wait(1f);
        Assert.Equal(10, GoldScript.gold);
        Assert.False(Play.Obj("DesimtTask").activeSelf);
        Assert.Equal("LEVEL - 3", LevelText);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void TheSwampsFirstAndLastStagesHideTheInnerBoardAndDefaultsLastTurnsTheLightOff()
    {
        // swaLevel 2 keeps the Vidinis renderer on, while swaLevel 3 hides it together with
        // VidinisSwamp; defLevel 3 turns Light off, whereas defLevel 2 leaves it on.
        Play.Launch(("mapPref", 6), ("swaLevel", 2)).Wait(0.1f);
        Assert.True(Play.Part<Renderer>("Vidinis").enabled);
        Play.Launch(("mapPref", 6), ("swaLevel", 3)).Wait(0.1f);
        Assert.False(Play.Part<Renderer>("Vidinis").enabled);
        Assert.False(Play.Part<Renderer>("VidinisSwamp").enabled);

        Play.Launch(("defLevel", 2)).Wait(0.1f);
        Assert.True(Play.Obj("Light").activeSelf);
        Play.Launch(("defLevel", 3)).Wait(0.1f);
        Assert.False(Play.Obj("Light").activeSelf);
    }

    [Fact]
    public void AStageNotYetWonHidesItsButton()
    {
        // The buttons follow the world in view: in Desert, l1 = 1 shows no Level2, but after
        // switching to Default the same key shows it, since l1 belongs to the default world in the
        // theory above.
        Host host = Play.Started(("mapPref", 2), ("l1", 1));
        host.Do("click LevelNr");
        Assert.True(Play.Obj("Level1").activeInHierarchy);
        Assert.False(Play.Obj("Level2").activeSelf);
        Assert.False(Play.Obj("Level3").activeSelf);

        host.Do("click ExitLevl");
        host.Do("click Default");
        host.Wait(0.4f);
        host.Do("click LevelNr");
        Assert.True(Play.Obj("Level2").activeInHierarchy);
        Assert.False(Play.Obj("Level3").activeSelf);
    }

    [Fact]
    public void AWonStagesButtonSetsThatWorldsStageAndShowsResetI()
    {
        // l2 = 2 with desLevel 3 shows Desert's second and third stage buttons; ResetI is turned
        // off so the click can be seen turning it back on.
        Host host = Play.Started(("mapPref", 2), ("l2", 2), ("desLevel", 3));
        host.Do("click LevelNr");
        Assert.True(Play.Obj("Level2").activeInHierarchy);
        Assert.True(Play.Obj("Level3").activeInHierarchy);
        Play.Obj("ResetI").SetActive(false);

        host.Do("click Level2");
        Assert.True(Play.Obj("ResetI").activeSelf);
        // The stage key is written a frame after the Level2 click, while Level1 writes it at once.
        host.Wait(Host.Frame);
        Assert.Equal(2, PlayerPrefs.GetInt("desLevel"));
        Assert.Equal("LEVEL - 3", LevelText);
        host.Do("click Level1");
        Assert.Equal(1, PlayerPrefs.GetInt("desLevel"));

        host.Do("reload");
        host.Wait(0.1f);
        Assert.Equal("LEVEL - 1", LevelText);
        Assert.True(Play.Obj("Lvl4").activeInHierarchy);
    }

    [Fact]
    public void TheMapAndStageViewsSwitchAfterADelayAndComeBackAfterAReload()
    {
        Host host = Play.Started();
        Assert.False(Play.Obj("LvlE").activeSelf);
        Assert.False(Play.Obj("MapB").activeSelf);
        // The switch starts MapCh at once, keeps DefaultWorld showing at 0.3 s and swaps the views
        // by 0.4 s, the same delay as choosing a map.
        host.Do("click LvlD");
        Assert.True(Play.Obj("MapCh").activeSelf);
        host.Wait(0.3f);
        Assert.True(Play.Obj("DefaultWorld").activeSelf);

        host.Wait(0.1f);
        Assert.False(Play.Obj("LvlD").activeSelf);
        Assert.True(Play.Obj("LvlE").activeSelf);
        Assert.True(Play.Obj("MapB").activeSelf);
        Assert.False(Play.Obj("DefaultWorld").activeSelf);
        Assert.False(Play.Obj("LevelNr").activeSelf);
        Assert.Equal(0, Score.lvlc);
        Assert.Equal(1, PlayerPrefs.GetInt("lvlPref"));

        // lvlPref brings the map view back after a reload, and LvlE returns to the stage view and
        // saves 0.
        host.Do("reload");
        host.Wait(Host.Frame);
        Assert.False(Play.Obj("LvlD").activeSelf);
        Assert.False(Play.Obj("DefaultWorld").activeSelf);
        Assert.False(Play.Obj("Lvl1").activeSelf);
        host.Do("click LvlE");
        host.Wait(0.4f);
        Assert.True(Play.Obj("LvlD").activeSelf);
        Assert.False(Play.Obj("LvlE").activeSelf);
        Assert.True(Play.Obj("Lvl1").activeInHierarchy);
        Assert.True(Play.Obj("LevelNr").activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("lvlPref"));
        Assert.Empty(Engine.Errors);
    }
}
