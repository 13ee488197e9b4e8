/*
 * Launches without the title wait and samples the title's timeline. At 2.9 s sound is silent and a
 * key pressed at launch has not moved the player; at 3.1 s volume is back and Pavad animates. By
 * 8.1 s control has been handed over with ButtonB hidden, and by 8.6 s Title is off.
 */
using UnityEngine;
using Xunit;

/// <summary>The title (Pavadinimas) holds sound and controls back, then hands over.</summary>
public class TitleTests
{
    [Fact]
    public void TheTitleHoldsSoundAndControlsThenHandsOverAndTurnsItselfOff()
    {
        Host host = Play.Launch();
        host.Do("key up");
        host.Wait(2.9f);
        Assert.Equal(0f, AudioListener.volume);
        Assert.False(Play.Part<Animator>("Pavad").enabled);
        Assert.False(Play.Part<JudejimasMobile>("Player").enabled);
        Assert.False(Play.Part<AnimatorControl>("Žaidėjas").enabled);
        Assert.True(Play.At("Player") == new Vector3(2f, 0f, 2f));

        host.Wait(0.2f);
        Assert.Equal(1f, AudioListener.volume);
        Assert.True(Play.Part<Animator>("Pavad").enabled);
        Assert.False(Play.Part<JudejimasMobile>("Player").enabled);

        host.Wait(5f);
        Assert.True(Play.Part<JudejimasMobile>("Player").enabled);
        Assert.True(Play.Part<AnimatorControl>("Žaidėjas").enabled);
        Assert.False(Play.Obj("ButtonB").activeSelf);
        Assert.True(Play.Obj("Title").activeSelf);

        host.Wait(0.5f);
        Assert.False(Play.Obj("Title").activeSelf);
        Assert.Empty(Engine.Errors);
    }
}
