using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Hopping on the board (JudejimasMobile) with keys and swipes, and the run it starts.</summary>
public class HoppingTests
{
    [Fact]
    public void AKeyAndASwipeHopOneTileEachAndStartTheRun()
    {
        Host host = Play.Launch();
        host.Wait(8.1f);
        host.Do("key up");
        host.Wait(0.5f);
        Assert.True(Play.At("Player") == new Vector3(3f, 0f, 2f));

        host.Do("swipe -100 0");
        host.Wait(0.5f);
        Assert.True(Play.At("Player") == new Vector3(3f, 0f, 3f));
        Assert.True(Play.Part<KrentantysAkmenys>("Vidinis").enabled);
        Assert.False(Play.Part<KrentantysAkmenys>("Level").enabled);
        Assert.True(Play.Part<Lighting>("Lvl3").enabled);
        Assert.True(Play.Part<SpiderLvl>("Lvl24").enabled);
        Assert.True(Play.Obj("UFO").activeSelf);
        Assert.True(Play.Obj("Chicken").activeSelf);
        Assert.False(Play.Obj("Point").activeSelf);
        Assert.False(Play.Part<Button>("LevelNr").enabled);
        Assert.Empty(Engine.Errors);
    }
}
