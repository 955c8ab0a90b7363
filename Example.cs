// Does the engine's part: builds the scene, calls Start, then Update a frame. Args: flowspeed frames [refraction]
using System;
using UnityEngine;

public static class Example
{
    /// <summary>
    /// Scene puts Camera and RiverRefraction on the same GameObject, so the script's
    /// GetComponent&lt;Camera&gt;() finds that camera. The caller keeps the material to read back
    /// what Start and Update write into it.
    /// </summary>
    public static RiverRefraction Scene(float flowspeed, bool refraction, Material material)
    {
        var camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        var river = camera.AddComponent<RiverRefraction>();
        river.flowspeed = flowspeed;
        river.refraction = refraction;
        river.tex = new RenderTexture();
        river.fallback = new Texture2D();
        // The river renderer sits on its own GameObject, separate from the camera, and is the only
        // entry in renderers.
        river.renderers = [new GameObject("River").AddComponent<Renderer>()];
        river.renderers[0].sharedMaterial = material;
        return river;
    }
    /// <summary>
    /// Expects flowspeed and a frame count, then optionally the exact word "refraction", for
    /// example "5 3 refraction". With fewer than two arguments, args[1] throws.
    /// </summary>
    public static void Main(string[] args)
    {
        var material = new Material();
        var river = Scene(float.Parse(args[0]), args.Length > 2 && args[2] == "refraction", material);
        river.Start();
        // Texture does not override ==, so this compares references, and any texture other than
        // tex prints as fallback.
        Console.WriteLine("_RefractTex: " + (material.GetTexture("_RefractTex") == river.tex ? "refraction texture" : "fallback"));
        // A frame count of zero or less runs no Update at all.
        for (int frame = 1; frame <= int.Parse(args[1]); frame++)
        {
            river.Update();
            Console.WriteLine($"{frame}: _Normals {material.GetTextureOffset("_Normals")}, _WaveMap {material.GetTextureOffset("_WaveMap")}");
        }
    }
}
