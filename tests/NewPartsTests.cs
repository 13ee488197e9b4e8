using UnityEngine;
using Xunit;

/// <summary>The game's classes that the first commit lacked, each through the scripts that use it.</summary>
public class NewPartsTests
{
    [Theory]
    [InlineData(1, "defLevel", 3, "Lightning(Clone)", 3f)]
    [InlineData(2, "desLevel", 3, "Ball(Clone)", 4f)]
    [InlineData(3, "spaLevel", 1, "Asteroid(Clone)", 3f)]
    [InlineData(6, "swaLevel", 2, "Cloud(Clone)", 5f)]
    [InlineData(5, "islLevel", 3, "Bomb(Clone)", 4f)]
    [InlineData(8, "spoLevel", 2, "Hands(Clone)", 5f)]
    public void AStageSpawnerStartsOnTheFirstHopAndSpawnsOnABoardTile(int map, string stageKey, int stage, string clone, float delay)
    {
        Host host = Play.Started(("mapPref", map), (stageKey, stage));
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
    public void ALandingIcicleShakesTheCameraWhichComesBackToRest()
    {
        Host host = Play.Started(("mapPref", 4), ("winLevel", 1));
        Vector3 rest = Play.At("Main Camera");
        host.Do("key up");
        host.Wait(2.1f);

        host.Do("send Icicle(Clone) OnTriggerEnter Floor");
        host.Wait(Host.Frame);
        Assert.True(Play.At("Main Camera") != rest);
        host.Wait(0.2f);
        Assert.True(Play.At("Main Camera") == rest);
        Assert.False(Play.Part<Collider>("Icicle(Clone)").enabled);
    }

    [Fact]
    public void TheSpidersLiftEventCarriesThePlayerUp()
    {
        Host host = Play.Started(("mapPref", 8), ("spoLevel", 3));
        host.Do("key up");
        host.Wait(5.1f);

        host.Do("send Spider(Clone) OnTriggerEnter Žaidėjas");
        host.Do("send Spider(Clone) PlayerUp");
        host.Wait(1f);
        Assert.True(Play.At("Player").y > 10f);
        Assert.True(Play.At("Spider(Clone)").y > 10f);
    }
}
