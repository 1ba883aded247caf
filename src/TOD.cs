/*
 * Drives a looping day-night cycle each frame. slider climbs from 0 to 1 and wraps, which rotates
 * the sun, and slider2 folds it into a ramp that rises to 0.5 and falls back. slider2, scaled to
 * Tod in the 0–12 range, picks one of four bands that set the skybox material, blend, tint,
 * ambient light and fog. The sun and optional water colours are lerped from the same values.
 */
using System;
using UnityEngine;

[Serializable]
public partial class TOD : MonoBehaviour {
    public float speed, slider, slider2, Hour, Tod;
    public Light sun;
    public bool IncludeWater;
    public GameObject Water;
    public Material SkyBoxMaterial1, SkyBoxMaterial2;
    public Color SunNight, SunDay, WaterNight, WaterDay, NightTint, DuskTint, MorningTint, MiddayTint,
        NightAmbientLight, DuskAmbientLight, MorningAmbientLight, MiddayAmbientLight,
        NightFogColor, DuskFogColor, MorningFogColor, MiddayFogColor;

    /// <summary>
    /// A full cycle takes speed seconds, since slider gains deltaTime/speed each frame; with 50
    /// that is 50 seconds.
    /// </summary>
    public TOD() {
        speed = 50;
    }

    public virtual void Update() {
        if (!(slider < 1f))
            slider = 0;
        Hour = slider * 24;
        // Tod is read from slider2 before slider2 is updated below, so it lags by one frame.
        Tod = slider2 * 24;
        // Slider 0 gives a pitch of -90 and slider 0.5 gives 90.
        sun.transform.localEulerAngles = new Vector3(slider * 360 - 90, 0f, 0f);
        slider += Time.deltaTime / speed;
        // Color.Lerp clamps its factor, so from slider 0.5 onward the sun stays SunDay.
        sun.color = Color.Lerp(SunNight, SunDay, slider * 2);
        if (IncludeWater)
            Water.GetComponent<Renderer>().material.SetColor("_horizonColor", Color.Lerp(WaterNight, WaterDay, slider2 * 2 - 0.2f));

        // ----------------CYCLE DSAYTIME--------------

        if (!(slider >= 0.5f))
            slider2 = slider;
        // At exactly 0.5 neither branch runs, so slider2 keeps its previous value.
        if (!(slider <= 0.5f))
            slider2 = 1 - slider;
        // This peaks at 0.51 when slider2 is 0.5 and is negative below 0.2.
        sun.intensity = (slider2 - 0.2f) * 1.7f;

        // -------------NIGHT AMBIENT-------------

        if (!(Tod >= 4)) {
            RenderSettings.skybox = SkyBoxMaterial1;
            RenderSettings.skybox.SetFloat("_Blend", 0f);
            SkyBoxMaterial1.SetColor("_Tint", NightTint);
            RenderSettings.ambientLight = NightAmbientLight;
            RenderSettings.fogColor = NightFogColor;
        }
        // The bounds are exclusive, so at Tod exactly 4, 6 or 8, and from 10 to 12, no band runs
        // and the previous settings stay. For example, Tod 5 gives a factor of 0.5.
        if (!(Tod <= 4) && !(Tod >= 6)) {
            RenderSettings.skybox = SkyBoxMaterial1;
            RenderSettings.skybox.SetFloat("_Blend", 0f);
            RenderSettings.skybox.SetFloat("_Blend", Tod / 2 - 2);
            SkyBoxMaterial1.SetColor("_Tint", Color.Lerp(NightTint, DuskTint, (Tod / 2) - 2));
            RenderSettings.ambientLight = Color.Lerp(NightAmbientLight, DuskAmbientLight, (Tod / 2) - 2);
            RenderSettings.fogColor = Color.Lerp(NightFogColor, DuskFogColor, (Tod / 2) - 2);
        }
        if (!(Tod <= 6) && !(Tod >= 8)) {
            RenderSettings.skybox = SkyBoxMaterial2;
            RenderSettings.skybox.SetFloat("_Blend", 0f);
            RenderSettings.skybox.SetFloat("_Blend", (Tod / 2) - 3);
            SkyBoxMaterial2.SetColor("_Tint", Color.Lerp(DuskTint, MorningTint, Tod / 2 - 3));
            RenderSettings.ambientLight = Color.Lerp(DuskAmbientLight, MorningAmbientLight, Tod / 2 - 3);
            RenderSettings.fogColor = Color.Lerp(DuskFogColor, MorningFogColor, Tod / 2 - 3);
        }
        if (!(Tod <= 8) && !(Tod >= 10)) {
            RenderSettings.ambientLight = MiddayAmbientLight;
            RenderSettings.skybox = SkyBoxMaterial2;
            RenderSettings.skybox.SetFloat("_Blend", 1f);
            SkyBoxMaterial2.SetColor("_Tint", Color.Lerp(MorningTint, MiddayTint, Tod / 2 - 4));
            RenderSettings.ambientLight = Color.Lerp(MorningAmbientLight, MiddayAmbientLight, Tod / 2 - 4);
            RenderSettings.fogColor = Color.Lerp(MorningFogColor, MiddayFogColor, Tod / 2 - 4);
        }
    }

    public virtual void Main() {
    }
}
