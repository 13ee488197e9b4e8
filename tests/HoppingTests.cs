/*
 * Sends key and swipe commands through the test host and checks where each hop lands, what the
 * first hop switches on, and how the model jumps and turns. Tests start from Play.Started, a fresh
 * install already past the title, with the player at (2, 0, 2). Hop sends one command and waits
 * half a second, so the hop has ended before the next command or assertion.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Hopping on the board (JudejimasMobile) with keys and swipes, the run it starts, and the
/// model's facing and jump (AnimatorControl).</summary>
public class HoppingTests
{
    static Vector3 Player => Play.At("Player");

    static void Hop(Host host, string command)
    {
        host.Do(command);
        host.Wait(0.5f);
    }

    [Fact]
    public void AKeyAndASwipeHopOneTileEachAndStartTheRun()
    {
        Host host = Play.Started();
        Hop(host, "key up");
        Assert.True(Player == new Vector3(3f, 0f, 2f));

        // A swipe with a negative horizontal distance adds one to z, the same move as key left.
        Hop(host, "swipe -100 0");
        Assert.True(Player == new Vector3(3f, 0f, 3f));
        // In the default map the first hop turns on the Vidinis spawner and leaves Level's off;
        // the swamp test checks the reverse.
        Assert.True(Play.Part<KrentantysAkmenys>("Vidinis").enabled);
        Assert.False(Play.Part<KrentantysAkmenys>("Level").enabled);
        Assert.True(Play.Part<Animator>("Count").enabled);
        Assert.True(Play.Part<Animator>("Buttons").enabled);
        Assert.True(Play.Part<Lighting>("Lvl3").enabled);
        Assert.True(Play.Part<SpiderLvl>("Lvl24").enabled);
        Assert.True(Play.Part<Animator>("Snowman").enabled);
        Assert.True(Play.Obj("UFO").activeSelf);
        Assert.True(Play.Obj("Chicken").activeSelf);
        Assert.False(Play.Obj("Point").activeSelf);
        Assert.False(Play.Part<Button>("LevelNr").enabled);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void TheBoardsEdgesHoldThePlayerForKeysAndSwipes()
    {
        Host host = Play.Started();
        // Three ups from x = 2 reach x = 4 on the second, and the third is held, so x ends at 4;
        // lefts do the same on z.
        for (int i = 0; i < 3; i++) Hop(host, "key up");
        Assert.True(Player == new Vector3(4f, 0f, 2f));
        for (int i = 0; i < 3; i++) Hop(host, "key left");
        Assert.True(Player == new Vector3(4f, 0f, 4f));
        Hop(host, "swipe -100 0");
        Hop(host, "swipe 0 100");
        Assert.True(Player == new Vector3(4f, 0f, 4f));
        // Five down swipes from x = 4 reach 0 with the last one held, and five right swipes do the
        // same on z.
        for (int i = 0; i < 5; i++) Hop(host, "swipe 0 -100");
        for (int i = 0; i < 5; i++) Hop(host, "swipe 100 0");
        Assert.True(Player == new Vector3(0f, 0f, 0f));
        Hop(host, "key down");
        Hop(host, "key right");
        Assert.True(Player == new Vector3(0f, 0f, 0f));
    }

    [Fact]
    public void ABlockerHoldsItsSideUntilThePlayerLeavesIt()
    {
        Host host = Play.Started();
        // Entering BlockL refuses leftward hops from both key and swipe until the matching
        // OnTriggerExit, while key right stays free and takes z from 2 to 1.
        host.Do("send Player OnTriggerEnter BlockL");
        Hop(host, "key left");
        Hop(host, "swipe -100 0");
        Assert.True(Player == new Vector3(2f, 0f, 2f));
        host.Do("send Player OnTriggerEnter BlockU");
        Hop(host, "key down");
        Assert.True(Player == new Vector3(2f, 0f, 2f));
        Hop(host, "key right");
        Assert.True(Player == new Vector3(2f, 0f, 1f));

        host.Do("send Player OnTriggerExit BlockL");
        Hop(host, "swipe -100 0");
        Assert.True(Player == new Vector3(2f, 0f, 2f));
    }

    [Fact]
    public void AShortOrSlowSwipeDoesNothing()
    {
        Host host = Play.Started();
        // Host.Swipe takes the two distances and a duration: 40 units is too short and 200 units
        // over 0.6 s too slow, so neither one hops or starts the run.
        host.Swipe(0f, 40f, 0.1f);
        host.Swipe(0f, 200f, 0.6f);
        host.Wait(0.5f);
        Assert.True(Player == new Vector3(2f, 0f, 2f));
        Assert.False(Play.Part<KrentantysAkmenys>("Vidinis").enabled);
        Assert.True(Play.Obj("Point").activeSelf);
    }

    [Fact]
    public void InTheSwampTheFirstHopStartsLevelsStoneSpawner()
    {
        Host host = Play.Started(("mapPref", 6));
        Hop(host, "swipe 0 100");
        Assert.True(Play.Part<KrentantysAkmenys>("Level").enabled);
        Assert.False(Play.Part<KrentantysAkmenys>("Vidinis").enabled);
    }

    [Fact]
    public void TheModelJumpsWhileAHopIsUnderWayAndFacesItsDirection()
    {
        Host host = Play.Started();
        // Do is called without a wait, so Jump is read while the hop is under way.
        host.Do("key up");
        Assert.True(Play.Part<Animator>("Žaidėjas").GetBool("Jump"));
        host.Wait(0.5f);
        Assert.False(Play.Part<Animator>("Žaidėjas").GetBool("Jump"));
        Assert.Equal(180, Play.Obj("Žaidėjas").transform.rotation.Yaw);

        Hop(host, "key left");
        Assert.Equal(90, Play.Obj("Žaidėjas").transform.rotation.Yaw);
        Hop(host, "swipe 100 0");
        Assert.Equal(270, Play.Obj("Žaidėjas").transform.rotation.Yaw);
        Hop(host, "swipe 0 -100");
        Assert.Equal(0, Play.Obj("Žaidėjas").transform.rotation.Yaw);
    }
}
