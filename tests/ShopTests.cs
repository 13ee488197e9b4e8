/*
 * Steps the map and outfit carousels with their arrow buttons, chooses items already owned, buys
 * new ones with gold, and reloads to check that choices and purchases come back from PlayerPrefs.
 * Ownership is preset by passing an unlock key to Play.Started, such as sip = 1 for Space. Shown
 * keeps only the names that are active in the hierarchy, so comparing it with a one-element array
 * proves exactly one entry of a set is visible.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The map and outfit carousels, choices and purchases.</summary>
public class ShopTests
{
    /// <summary>
    /// Listed in carousel order; choosing Space, at position 2, saves mapPref as 3.
    /// </summary>
    static readonly string[] Maps = { "Default", "Desert", "Space", "Winter", "Island", "Swamp", "Heaven", "Spooky" };
    /// <summary>
    /// Listed in carousel order; the purchase theory below expects skin values one more than the
    /// position, from Beach 2 through Spooky 6.
    /// </summary>
    static readonly string[] Outfits = { "default", "beach", "astronaut", "angel", "rocker", "spooky" };

    /// <summary>Of the named objects, which are active.</summary>
    static string[] Shown(params string[] names) => names.Where(n => Play.Obj(n).activeInHierarchy).ToArray();

    static void Step(Host host, string arrow, int times)
    {
        for (int i = 0; i < times; i++) host.Do("click " + arrow);
    }

    [Fact]
    public void TheMapCarouselStepsThroughTheEightMapsAndStopsAtBothEnds()
    {
        Host host = Play.Started();
        // Left from the first map and right from the last map are both held, so the carousel does
        // not wrap.
        Step(host, "MapLeft", 1);
        Assert.Equal(new[] { "Default" }, Shown(Maps));
        for (int i = 1; i < 8; i++)
        {
            Step(host, "MapRight", 1);
            Assert.Equal(new[] { Maps[i] }, Shown(Maps));
        }
        Step(host, "MapRight", 1);
        Assert.Equal(new[] { "Spooky" }, Shown(Maps));
        for (int i = 6; i >= 0; i--)
        {
            Step(host, "MapLeft", 1);
            Assert.Equal(new[] { Maps[i] }, Shown(Maps));
        }
    }

    [Fact]
    public void ChoosingABoughtMapShowsItsSceneryAloneAfterADelayAndSurvivesAReload()
    {
        // sip = 1 marks Space as bought, and two right steps bring it into view.
        Host host = Play.Started(("sip", 1));
        Step(host, "MapRight", 2);
        host.Do("click Space");
        Assert.True(Play.Obj("MapCh").activeSelf);
        // MapCh appears at once, but the old scenery DefaultM is still the only one shown at 0.3
        // s; SpaceM replaces it by 0.4 s.
        host.Wait(0.3f);
        Assert.Equal(new[] { "DefaultM" }, Shown(Maps.Select(m => m + "M").ToArray()));
        host.Wait(0.1f);
        Assert.Equal(new[] { "SpaceM" }, Shown(Maps.Select(m => m + "M").ToArray()));
        Assert.False(Play.Obj("DirectionalLight").activeSelf);

        host.Do("reload");
        host.Wait(0.1f);
        Assert.Equal(new[] { "SpaceM" }, Shown(Maps.Select(m => m + "M").ToArray()));
        Assert.Equal(3, PlayerPrefs.GetInt("mapPref"));
        host.Do("click Default");
        host.Wait(0.4f);
        Assert.Equal(new[] { "DefaultM" }, Shown(Maps.Select(m => m + "M").ToArray()));
        Assert.True(Play.Obj("DirectionalLight").activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AMapNotBoughtCannotBeChosen()
    {
        Host host = Play.Started();
        Step(host, "MapRight", 1);
        // Desert has no dip key set, so the click leaves the map index at 0 and the default
        // scenery on.
        host.Do("click Desert");
        host.Wait(0.5f);
        Assert.Equal(0, MapPasirinkimas.map);
        Assert.True(Play.Obj("DefaultM").activeSelf);
    }

    [Theory]
    [InlineData(1, "Desert", "dip")]
    [InlineData(2, "Space", "sip")]
    [InlineData(3, "Winter", "wip")]
    [InlineData(4, "Island", "iip")]
    [InlineData(5, "Swamp", "swip")]
    [InlineData(6, "Heaven", "hip")]
    [InlineData(7, "Spooky", "spoip")]
    public void BuyingAMapTakes75GoldOpensItsButtonAndStaysBought(int steps, string map, string key)
    {
        Host host = Play.Started();
        Step(host, "MapRight", steps);
        // 74 gold is one short of the 75 price, so the click pays nothing and the map's button
        // stays disabled with its price image showing.
        GoldScript.gold = 74;
        host.Do($"click {map}100");
        Assert.Equal(74, GoldScript.gold);
        Assert.False(Play.Part<Button>(map).enabled);
        Assert.True(Play.Part<Image>(map + "100").enabled);

        // With 80 gold the purchase leaves 80 − 75 = 5, updates both gold texts, enables the
        // button, hides the price image and saves the map's key as 1.
        GoldScript.gold = 80;
        host.Do($"click {map}100");
        Assert.Equal(5, GoldScript.gold);
        Assert.Equal("5", Play.Part<Text>("GoldText").text);
        Assert.Equal("5", Play.Part<Text>("GoldTextEnd").text);
        Assert.True(Play.Part<Button>(map).enabled);
        Assert.False(Play.Part<Image>(map + "100").enabled);
        Assert.Equal(1, PlayerPrefs.GetInt(key));

        // The carousel is stepped back after the reload, and the bought state must come back from
        // the saved key.
        host.Do("reload");
        Step(host, "MapRight", steps);
        host.Wait(Host.Frame);
        Assert.True(Play.Part<Button>(map).enabled);
        Assert.False(Play.Part<Image>(map + "100").enabled);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void TheOutfitCarouselShowsOneOutfitAndItsButtonAtATimeAndStopsAtBothEnds()
    {
        Host host = Play.Started();
        // Each outfit has a preview ending in s and a choose button ending in B, and the carousel
        // shows one of each at a time.
        string[] previews = Outfits.Select(o => o + "s").ToArray();
        string[] buttons = { "DefaultB", "BeachB", "AstronautB", "AngelB", "RockerB", "SpookyB" };
        Step(host, "SkinLeft", 1);
        Assert.Equal(new[] { "defaults" }, Shown(previews));
        Assert.Equal(new[] { "DefaultB" }, Shown(buttons));
        for (int i = 1; i < 6; i++)
        {
            Step(host, "SkinRight", 1);
            Assert.Equal(new[] { previews[i] }, Shown(previews));
            Assert.Equal(new[] { buttons[i] }, Shown(buttons));
        }
        Step(host, "SkinRight", 1);
        Assert.Equal(new[] { "spookys" }, Shown(previews));
        for (int i = 4; i >= 0; i--)
        {
            Step(host, "SkinLeft", 1);
            Assert.Equal(new[] { previews[i] }, Shown(previews));
            Assert.Equal(new[] { buttons[i] }, Shown(buttons));
        }
    }

    [Fact]
    public void ChoosingABoughtOutfitShowsItAloneOnThePlayerAndSurvivesAReload()
    {
        Host host = Play.Started(("beachIsjungtiPref", 1));
        string[] worn = Outfits.Select(o => o + "ss").ToArray();
        // The worn copies end in ss; before any choice, only the default one is shown.
        Assert.Equal(new[] { "defaultss" }, Shown(worn));
        Step(host, "SkinRight", 1);
        // ResetI is turned off first so the test can see BeachB turn it back on; the worn outfit
        // changes a frame later.
        Play.Obj("ResetI").SetActive(false);
        host.Do("click BeachB");
        Assert.True(Play.Obj("ResetI").activeSelf);
        host.Wait(Host.Frame);
        Assert.Equal(new[] { "beachss" }, Shown(worn));

        Step(host, "SkinRight", 1);
        // Astronaut has no unlock key set, so its button leaves the beach outfit on.
        host.Do("click AstronautB");
        Assert.Equal(new[] { "beachss" }, Shown(worn));

        host.Do("reload");
        host.Wait(Host.Frame);
        Assert.Equal(new[] { "beachss" }, Shown(worn));
        host.Do("click DefaultB");
        Assert.Equal(new[] { "defaultss" }, Shown(worn));
        Assert.Equal(1, PlayerPrefs.GetInt("skinPref"));
    }

    [Theory]
    [InlineData(1, "Beach", "beachIsjungtiPref", 2)]
    [InlineData(2, "Astronaut", "astronautIsjungtiPref", 3)]
    [InlineData(3, "Angel", "angelIsjungtiPref", 4)]
    [InlineData(4, "Rocker", "rockerIsjungtiPref", 5)]
    [InlineData(5, "Spooky", "spookysIjungtiPref", 6)]
    public void BuyingAnOutfitTakes50GoldOpensItsButtonAndStaysBought(int steps, string outfit, string key, int skin)
    {
        Host host = Play.Started();
        Step(host, "SkinRight", steps);
        // 49 gold is one short of the 50 price, so the purchase fails and the unbought outfit's
        // button leaves skin at 0.
        GoldScript.gold = 49;
        host.Do($"click {outfit}50");
        host.Do($"click {outfit}B");
        Assert.Equal(49, GoldScript.gold);
        Assert.Equal(0, SkinPasirinkimas.skin);

        // With 60 gold the purchase leaves 60 − 50 = 10 and saves the outfit's key, after which
        // its button sets skin to the expected value.
        GoldScript.gold = 60;
        host.Do($"click {outfit}50");
        Assert.Equal(10, GoldScript.gold);
        Assert.Equal("10", Play.Part<Text>("GoldText").text);
        Assert.Equal("10", Play.Part<Text>("GoldTextEnd").text);
        Assert.False(Play.Part<Image>(outfit + "50").enabled);
        Assert.Equal(1, PlayerPrefs.GetInt(key));
        host.Do($"click {outfit}B");
        Assert.Equal(skin, SkinPasirinkimas.skin);

        host.Do("reload");
        Step(host, "SkinRight", steps);
        Assert.True(Play.Part<Button>(outfit + "B").enabled);
        Assert.False(Play.Part<Image>(outfit + "50").enabled);
        Assert.Empty(Engine.Errors);
    }
}
