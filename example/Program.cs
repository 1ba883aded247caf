/*
 * Builds a TOD scene from four shared phase colors and drives it from the command line; after each
 * Update it prints the hour, the sun's pitch, intensity and color, which skybox material is active
 * with its blend and tint, the ambient and fog colors and, with water, the horizon color.
 */
using System;
using UnityEngine;

// Does the engine's part.
public static class Program {
    public static TOD Scene(bool water) {
        var tod = new GameObject().AddComponent<TOD>();
        tod.sun = new GameObject().AddComponent<Light>();
        tod.IncludeWater = water;
        if (water)
            (tod.Water = new GameObject()).AddComponent<Renderer>();
        tod.SkyBoxMaterial1 = new();
        tod.SkyBoxMaterial2 = new();
        Color night = new(0, 0, .2f), dusk = new(.8f, .4f, .2f), morning = new(.6f, .7f, 1), midday = new(1, 1, 1);
        tod.NightTint = tod.NightAmbientLight = tod.NightFogColor = tod.SunNight = tod.WaterNight = night;
        tod.DuskTint = tod.DuskAmbientLight = tod.DuskFogColor = dusk;
        tod.MorningTint = tod.MorningAmbientLight = tod.MorningFogColor = morning;
        tod.MiddayTint = tod.MiddayAmbientLight = tod.MiddayFogColor = tod.SunDay = tod.WaterDay = midday;
        return tod;
    }

    public static void Main(string[] args) {
        // Arguments are the frame count (default 50), the seconds per frame (default 1) and an
        // optional exact nowater; non-numeric numbers make Parse throw.
        bool water = args.Length < 3 || args[2] != "nowater";
        int frames = args.Length > 0 ? int.Parse(args[0]) : 50;
        Time.deltaTime = args.Length > 1 ? float.Parse(args[1]) : 1;
        var tod = Scene(water);
        // Runs exactly frames times; zero or a negative count prints nothing.
        while (frames-- > 0) {
            tod.Update();
            var sky = RenderSettings.skybox;
            Console.WriteLine($"hour {tod.Hour:F2} pitch {tod.sun.transform.localEulerAngles.x:F1} intensity {tod.sun.intensity:F2} " +
                $"sun {tod.sun.color} sky {(sky == tod.SkyBoxMaterial1 ? 1 : 2)} blend {sky.GetFloat("_Blend"):F2} tint {sky.GetColor("_Tint")} " +
                $"ambient {RenderSettings.ambientLight} fog {RenderSettings.fogColor}" +
                (water ? $" water {tod.Water.GetComponent<Renderer>().material.GetColor("_horizonColor")}" : ""));
        }
    }
}
