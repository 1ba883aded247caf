/*
 * Checks TOD through the scene Program.Scene builds: each test sets the slider with the clock
 * frozen, updates, and compares the sun, skybox, render settings and water against the scene's own
 * phase colors.
 */
using UnityEngine;
using Xunit;

public class TODTests {
    /// <summary>
    /// Zeroing deltaTime freezes the clock, so the result depends on the slider alone.
    /// </summary>
    static TOD At(float slider, bool water = true) {
        var tod = Program.Scene(water);
        Time.deltaTime = 0;
        tod.slider = slider;
        tod.Update();
        tod.Update();
        return tod;
    }

    /// <summary>
    /// Compares formatted text, so with the stub's ToString, colors that round to the same two
    /// decimals count as equal.
    /// </summary>
    static void Same(Color expected, Color actual) => Assert.Equal($"{expected}", $"{actual}");

    [Fact]
    public void ClockWrapsAtMidnightThenAdvances() {
        var tod = At(1);
        Time.deltaTime = 1;
        tod.Update();
        tod.Update();
        Assert.Equal(.02f * 24, tod.Hour, 3);
    }

    [Fact]
    public void SunTurnsAndHoldsDayAfterNoon() {
        var tod = At(.75f);
        Assert.Equal(180, tod.sun.transform.localEulerAngles.x, 3);
        Assert.Equal(.085f, tod.sun.intensity, 3);
        Same(tod.SunDay, tod.sun.color);
    }

    [Fact]
    public void WaterFollowsOnlyWhenIncluded() {
        var tod = At(.3f);
        Same(Color.Lerp(tod.WaterNight, tod.WaterDay, .4f), tod.Water.GetComponent<Renderer>().material.GetColor("_horizonColor"));
        At(.3f, false);
    }

    [Theory]
    [InlineData(2, 0, 0, 0)]
    [InlineData(5, .5f, 0, 1)]
    [InlineData(7, .5f, 1, 2)]
    [InlineData(9, 1, 2, 3)]
    [InlineData(17, .5f, 1, 2)]
    public void SkyBlendsThroughPhasesAndBack(float hour, float blend, int from, int to) {
        // The slider is the hour over 24; hour 5 expects SkyBoxMaterial1, _Blend .5 and a tint
        // halfway between NightTint and DuskTint.
        var tod = At(hour / 24);
        Color[] tints = { tod.NightTint, tod.DuskTint, tod.MorningTint, tod.MiddayTint };
        var sky = RenderSettings.skybox;
        Assert.Same(from < 1 ? tod.SkyBoxMaterial1 : tod.SkyBoxMaterial2, sky);
        Assert.Equal(blend, sky.GetFloat("_Blend"), 3);
        Same(Color.Lerp(tints[from], tints[to], .5f), sky.GetColor("_Tint"));
        Same(RenderSettings.ambientLight, RenderSettings.fogColor);
        Same(sky.GetColor("_Tint"), RenderSettings.fogColor);
    }
}
