/*
 * Drives whole game runs through the Host and Play helpers and checks each stage hazard by what it
 * leaves in the scene. Each run is started with saved preference pairs that choose the map and the
 * stage, and "key up" makes the player's first hop. After that, time is advanced in game seconds
 * with Wait, and trigger or animation-event messages are delivered with "send". Assertions read
 * objects by name and their components through Play.Part, and several tests finish by checking
 * that Engine.Errors stayed empty.
 */
using UnityEngine;
using Xunit;

/// <summary>The stage hazards and their spawners, with the new spawners, PerlinShake and PlayerUp.</summary>
public class HazardTests
{
    /// <summary>
    /// Each row gives the map and stage preferences, the clone the spawner makes, and its delay in
    /// seconds after the first hop. For the first row, no Lightning(Clone) exists at 2.9 s after
    /// the hop, and one stands on a board tile by 3.1 s.
    /// </summary>
    [Theory]
    [InlineData(1, "defLevel", 3, "Lightning(Clone)", 3f)]
    [InlineData(2, "desLevel", 1, "Plane(Clone)", 4f)]
    [InlineData(2, "desLevel", 3, "Ball(Clone)", 4f)]
    [InlineData(3, "spaLevel", 1, "Asteroid(Clone)", 3f)]
    [InlineData(4, "winLevel", 1, "Icicle(Clone)", 2f)]
    [InlineData(6, "swaLevel", 2, "Cloud(Clone)", 5f)]
    [InlineData(5, "islLevel", 3, "Bomb(Clone)", 4f)]
    [InlineData(8, "spoLevel", 2, "Hands(Clone)", 5f)]
    [InlineData(8, "spoLevel", 3, "Spider(Clone)", 5f)]
    public void AStageSpawnerStartsOnTheFirstHopAndSpawnsOnABoardTile(int map, string stageKey, int stage, string clone, float delay)
    {
        Host host = Play.Started(("mapPref", map), (stageKey, stage));
        // Waiting longer than the delay before any hop proves that the spawner's clock starts on
        // the hop and not when the run starts.
        host.Wait(delay + 1f);
        Assert.Null(GameObject.Find(clone));

        host.Do("key up");
        host.Wait(delay - 0.1f);
        Assert.Null(GameObject.Find(clone));
        host.Wait(0.2f);
        Assert.True(Play.OnBoardTile(GameObject.Find(clone).transform.position));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ASpawnerOnAHiddenStageSpawnsNothing()
    {
        // No mapPref is set here. With defLevel 1, Lvl3's Lighting component is still enabled, yet
        // it makes no lightning even 4 s after the hop, past the 3 s that stage 3 needs.
        Host host = Play.Started(("defLevel", 1));
        host.Do("key up");
        host.Wait(4f);
        Assert.True(Play.Part<Lighting>("Lvl3").enabled);
        Assert.Null(GameObject.Find("Lightning(Clone)"));
    }

    [Fact]
    public void ALandingIcicleShakesTheCameraWhichComesBackToRest()
    {
        Host host = Play.Started(("mapPref", 4), ("winLevel", 1));
        Vector3 rest = Play.At("Main Camera");
        host.Do("key up");
        host.Wait(2.1f);

        // This stands for the icicle meeting Floor rather than the player, so the run must go on.
        host.Do("send Icicle(Clone) OnTriggerEnter Floor");
        host.Wait(Host.Frame);
        // Vector3 equality allows a distance of 1e-5, so any visible shake offset makes the
        // positions differ.
        Assert.True(Play.At("Main Camera") != rest);
        Assert.True(Play.Part<Rigidbody>("Icicle(Clone)").isKinematic);
        Assert.False(Play.Part<Collider>("Icicle(Clone)").enabled);
        Assert.True(Play.Part<Animator>("Icicle(Clone)").enabled);
        // After 0.2 s the shake has ended and the camera is back within 1e-5 of its starting
        // point.
        host.Wait(0.2f);
        Assert.True(Play.At("Main Camera") == rest);
        // After 7 more seconds the landed icicle is gone, and the player's movement script is
        // still there.
        host.Wait(7f);
        Assert.Null(GameObject.Find("Icicle(Clone)"));
        Assert.NotNull(Play.Part<JudejimasMobile>("Player"));
    }

    [Fact]
    public void AnIcicleOnThePlayerEndsTheRun()
    {
        Host host = Play.Started(("mapPref", 4), ("winLevel", 1));
        host.Do("key up");
        host.Wait(2.1f);
        host.Do("send Icicle(Clone) OnTriggerEnter Žaidėjas");
        host.Wait(Host.Frame);
        // Unlike a landing on Floor, a hit on Žaidėjas removes the movement and falling scripts
        // outright instead of disabling them.
        Assert.Null(Play.Part<JudejimasMobile>("Player"));
        Assert.Null(Play.Part<KrentantysAkmenys>("Vidinis"));
        Assert.False(Play.Part<Animator>("Žaidėjas").enabled);
        Assert.False(Play.Part<Varveklis>("Icicle(Clone)").plane.activeSelf);
    }

    [Fact]
    public void TheSpiderTakesThePlayerAndItsLiftEventCarriesThePlayerUp()
    {
        Host host = Play.Started(("mapPref", 8), ("spoLevel", 3));
        host.Do("key up");
        // 5.1 s is the 5 s spider delay from the spawner theory plus a tenth of a second of
        // margin.
        host.Wait(5.1f);

        host.Do("send Spider(Clone) OnTriggerEnter Žaidėjas");
        host.Wait(Host.Frame);
        Assert.Null(Play.Part<KrentantysAkmenys>("Vidinis"));
        Assert.Null(Play.Part<SpiderLvl>("Lvl24"));
        Assert.False(Play.Part<Collider>("Spider(Clone)").enabled);
        host.Do("send Spider(Clone) PlayerUp");
        // The lift runs only once the PlayerUp event arrives, and within 1 s it raises both the
        // player and the spider above y = 10.
        host.Wait(1f);
        Assert.True(Play.At("Player").y > 10f);
        Assert.True(Play.At("Spider(Clone)").y > 10f);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ASpikeEndsTheRunAndTheUfosLightHoldsThePlayer()
    {
        Host host = Play.Started(("mapPref", 2), ("desLevel", 2));
        host.Do("key up");
        host.Do("send Spike OnTriggerEnter Žaidėjas");
        host.Wait(Host.Frame);
        Assert.Null(Play.Part<JudejimasMobile>("Player"));
        Assert.Null(Play.Part<KrentantysAkmenys>("Vidinis"));
        Assert.False(Play.Part<AnimatorControl>("Žaidėjas").enabled);

        // A second, separate run on map 4, stage 3, replaces the first host.
        host = Play.Started(("mapPref", 4), ("winLevel", 3));
        host.Do("key up");
        host.Wait(Host.Frame);
        host.Do("send UFOlight OnTriggerEnter Žaidėjas");
        host.Wait(Host.Frame);
        // In contrast with the spike, the UFO light keeps the movement script but disables it.
        Assert.False(Play.Part<JudejimasMobile>("Player").enabled);
        Assert.Null(Play.Part<KrentantysAkmenys>("Vidinis"));
        Assert.True(Play.Part<Animator>("Blow").enabled);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ATrapCatchesAndHoldsThePlayerUntilItLeaves()
    {
        Host host = Play.Started(("defLevel", 2));
        // A trap is already present right after Started, with no hop and no wait, unlike the timed
        // spawners.
        GameObject trap = GameObject.Find("Trap(Clone)");
        Assert.True(Play.OnBoardTile(trap.transform.position));
        Assert.Equal("TrapAll", trap.GetComponent<Animation>().clip);

        host.Do("send Trap(Clone) OnTriggerEnter Žaidėjas");
        // This is checked without a Wait, so catching the player takes effect inside the send
        // itself.
        Assert.False(Play.Part<JudejimasMobile>("Player").enabled);
        Assert.Equal("TrapCatch", trap.GetComponent<Animation>().clip);
        host.Do("send Trap(Clone) OnTriggerExit Žaidėjas");
        Assert.True(Play.Part<JudejimasMobile>("Player").enabled);
        // The trap goes inactive between 1.2 s and 1.3 s after the player leaves.
        host.Wait(1.2f);
        Assert.True(trap.activeInHierarchy);
        host.Wait(0.1f);
        Assert.False(trap.activeInHierarchy);
    }

    [Fact]
    public void AnUncaughtTrapRetractsThenGoes()
    {
        Host host = Play.Launch(("defLevel", 2));
        host.Wait(2.1f);
        GameObject trap = GameObject.Find("Trap(Clone)");
        // From launch this is 11.6 s, when the trap is still showing TrapDestroy. By 12.1 s it is
        // inactive.
        host.Wait(9.5f);
        Assert.Equal("TrapDestroy", trap.GetComponent<Animation>().clip);
        Assert.True(trap.activeInHierarchy);
        host.Wait(0.5f);
        Assert.False(trap.activeInHierarchy);
    }

    [Fact]
    public void ThePlanesEventsDropItsLoadAndRemoveIt()
    {
        Host host = Play.Started(("mapPref", 2), ("desLevel", 1));
        host.Do("key up");
        host.Wait(4.1f);
        // Drop and Destroy are sent the way animation events would call them. Removal needs one
        // frame to pass.
        host.Do("send Plane(Clone) Drop");
        Assert.True(Play.Part<Plane>("Plane(Clone)").anim.enabled);
        host.Do("send Plane(Clone) Destroy");
        host.Wait(Host.Frame);
        Assert.Null(GameObject.Find("Plane(Clone)"));
    }

    [Fact]
    public void TheSnowmansEndHandsOverToTheUfoWhichWandersFromTileToTile()
    {
        Host host = Play.Started(("mapPref", 4), ("winLevel", 3));
        host.Do("key up");
        host.Wait(1f);
        Assert.False(Play.Part<UFO>("UFO").enabled);

        // The UFO stays disabled until the Snowman's End event hands over to it, and that event
        // also disables the Snowman's Animator.
        host.Do("send Snowman End");
        Assert.False(Play.Part<Animator>("Snowman").enabled);
        Assert.True(Play.Part<UFO>("UFO").enabled);
        Assert.True(Play.Part<Animator>("UFO").enabled);
        Vector3 start = Play.At("UFO");
        host.Wait(6f);
        UFO ufo = Play.Part<UFO>("UFO");
        Assert.True(Play.At("UFO") != start);
        // After 6 s the UFO has left its start, and its current target endMarker lies on a board
        // tile.
        Assert.True(Play.OnBoardTile(ufo.endMarker));
        host.Do("send UFO AnimOff");
        Assert.False(ufo.anim.enabled);
        Assert.Empty(Engine.Errors);
    }
}
