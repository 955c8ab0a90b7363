/*
 * Runs RiverRefraction on scenes from Example.Scene and checks what Start and Update write to the
 * material and the water camera.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class RiverRefractionTests
{
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void StartGivesMaterialsTexOrFallback(bool refraction)
    {
        var material = new Material();
        var river = Example.Scene(5, refraction, material);
        river.Start();
        Assert.Same(refraction ? river.tex : river.fallback, material.GetTexture("_RefractTex"));
        // WaterCam is private, so it is read by reflection and cast to GameObject.
        Assert.Same(river.tex, ((GameObject)river.GetType().GetField("WaterCam", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(river)).GetComponent<Camera>().targetTexture);
    }

    [Fact]
    public void UpdateScrollsOffsetsByFlowspeed()
    {
        var material = new Material();
        var river = Example.Scene(5, false, material);
        river.Start();
        river.Update();
        river.Update();
        // Record struct equality compares the floats exactly, so the offsets must come to exactly
        // 0.1.
        Assert.Equal(new Vector2(0.1f, -0.1f), material.GetTextureOffset("_WaveMap"));
        Assert.Equal(new Vector2(-0.1f, 0.1f), material.GetTextureOffset("_Normals"));
    }
}
