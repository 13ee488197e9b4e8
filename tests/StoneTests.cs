/*
 * Checks the stones and gold that the spawner drops once the first hop starts the run, and what a
 * stone does when the host sends it a collision with the floor or the player model. Times are
 * counted from that hop.
 */
using UnityEngine;
using Xunit;

/// <summary>Falling stones and gold (KrentantysAkmenys) and a stone's landing or hit (CollideAkmenys).</summary>
public class StoneTests
{
    static KrentantysAkmenys Spawner => Play.Part<KrentantysAkmenys>("Vidinis");

    [Fact]
    public void StonesFallOverTheBoardAndTheAimedOneRaisesTheCount()
    {
        Host host = Play.Started();
        host.Do("key up");
        host.Wait(2.2f);
        Vector3 stone = Play.At("Stone(Clone)");
        Assert.Equal(15f, stone.y);
        // The stone starts at height 15 over a whole-numbered spot within −2 to 2 on x and z, and
        // the count rises only later, by 3.4 s.
        Assert.True(Play.OnBoardTile(stone));
        Assert.Equal(0, KrentantysAkmenys.count);

        host.Wait(1.2f);
        Assert.Equal(1, KrentantysAkmenys.count);
        Assert.Equal("1", Play.Part<UnityEngine.UI.Text>("Count").text);
        Assert.Equal("1", Play.Part<UnityEngine.UI.Text>("CountEnd").text);
    }

    [Fact]
    public void TheIntervalShrinksByHalfASecondAtFiveTenFifteenAndTwentyOnly()
    {
        Host host = Play.Started();
        host.Do("key up");
        // Each frame overwrites the entry for the current count, so each stored value is the
        // interval in force in the last frame before the count moved on.
        var seen = new System.Collections.Generic.Dictionary<int, float>();
        while (KrentantysAkmenys.count < 25)
        {
            host.Wait(Host.Frame);
            seen[KrentantysAkmenys.count] = Spawner.greitis;
        }
        // The interval drops by 0.5 when the count reaches 5, 10, 15 and 20, but not at 25; the
        // values are compared to four decimals.
        Assert.Equal(3.690701f, seen[4], 4);
        Assert.Equal(3.190701f, seen[5], 4);
        Assert.Equal(2.690701f, seen[10], 4);
        Assert.Equal(2.190701f, seen[15], 4);
        Assert.Equal(1.690701f, seen[20], 4);
        Assert.Equal(1.690701f, seen[25], 4);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void GoldAppearsEveryTenSecondsAndEachGoesFiveSecondsLater()
    {
        Host host = Play.Started();
        host.Do("key up");
        host.Wait(9.9f);
        Assert.Null(GameObject.Find("Gold(Clone)"));
        host.Wait(0.2f);
        Assert.True(Play.OnBoardTile(Play.At("Gold(Clone)")));
        host.Wait(5f);
        Assert.Null(GameObject.Find("Gold(Clone)"));
        host.Wait(5f);
        Assert.NotNull(GameObject.Find("Gold(Clone)"));
    }

    [Fact]
    public void AStoneOnTheFloorLosesItsShadowThenItsMarkerAndPlaysParticles()
    {
        Host host = Play.Started();
        host.Do("key up");
        host.Wait(2.2f);
        var stone = Play.Part<CollideAkmenys>("Stone(Clone)");

        // A floor hit hides the shadow plane, shows particles and disables the collider, and it
        // hides the target half a second later, leaving the player in place.
        host.Do("send Stone(Clone) OnCollisionEnter Floor");
        host.Wait(Host.Frame);
        Assert.False(stone.plane.activeInHierarchy);
        Assert.True(stone.target.activeInHierarchy);
        Assert.True(stone.particles.activeInHierarchy);
        Assert.False(stone.GetComponent<BoxCollider>().enabled);
        host.Wait(0.5f);
        Assert.False(stone.target.activeInHierarchy);
        Assert.NotNull(Play.Part<JudejimasMobile>("Player"));
    }

    [Fact]
    public void AStoneOnThePlayerEndsTheRun()
    {
        Host host = Play.Started();
        host.Do("key up");
        host.Wait(2.2f);
        // A hit on Žaidėjas removes the player's movement and the spawner, stops the model's
        // animation and starts the camera's; 5 s later the count is back to 0.
        host.Do("send Stone(Clone) OnCollisionEnter Žaidėjas");
        host.Wait(Host.Frame);
        Assert.Null(Play.Part<JudejimasMobile>("Player"));
        Assert.Null(Play.Part<KrentantysAkmenys>("Vidinis"));
        Assert.False(Play.Part<Animator>("Žaidėjas").enabled);
        Assert.False(Play.Part<AnimatorControl>("Žaidėjas").enabled);
        Assert.True(Play.Part<Animator>("Main Camera").enabled);
        host.Wait(5f);
        Assert.Equal(0, KrentantysAkmenys.count);
        Assert.Empty(Engine.Errors);
    }
}
