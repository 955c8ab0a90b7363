/*
 * Renders the Default layer through an orthographic camera into a texture, assigns that texture or
 * the fallback as every listed material's _RefractTex, then scrolls those materials' normal,
 * reflection and wave textures each frame using an offset accumulated in Update.
 */
using UnityEngine;

[System.Serializable]
public class RiverRefraction : MonoBehaviour
{
    public Texture tex; //refract camera texture
    public Texture2D fallback;

    private Vector2 offset; //images movement calculation

    [Range(1, 8)] //refractionquality
    public int quality = 1;
    public float flowspeed; //images movement  speed
    public Renderer[] renderers; //array of all the renderers with material on it
    public bool refraction = false;

    private GameObject WaterCam;
    public int FarClipPlane;

    public void Start()
    {
        offset = new Vector2(0, 0);

        //refraction texture
        WaterCam = new GameObject("RefractCamera");
        WaterCam.AddComponent<Camera>();
        WaterCam.GetComponent<Camera>().enabled = true;
        // The host object must have a Camera, whose settings this copies.
        WaterCam.GetComponent<Camera>().farClipPlane = GetComponent<Camera>().farClipPlane;
        WaterCam.GetComponent<Camera>().depth = GetComponent<Camera>().depth - 1; //Displayed before the water
        WaterCam.GetComponent<Camera>().cullingMask = 1; //display only first layer "Default"
        WaterCam.GetComponent<Camera>().orthographic = true;
        WaterCam.GetComponent<Camera>().orthographicSize = 9.8f;
        // If tex is not a RenderTexture, the cast gives null and the camera draws to the screen.
        WaterCam.GetComponent<Camera>().targetTexture = tex as RenderTexture;
        WaterCam.GetComponent<Camera>().backgroundColor = new Color(0.35f, 0.4f, 0.43f); //water Background color

        // sharedMaterial edits the material shared by all its users, not a per-renderer copy.
        for (int a = 0; a < renderers.Length; a++)
            if (refraction)
                renderers[a].sharedMaterial.SetTexture("_RefractTex", tex);
            else
                renderers[a].sharedMaterial.SetTexture("_RefractTex", fallback);
    }

    public void Update()
    {
        // A flowspeed of 1 adds 0.01 UV per frame, so speed depends on frame rate.
        offset.x = offset.x + flowspeed / 100;
        offset.y = offset.y - flowspeed / 100;

        for (int a = 0; a < renderers.Length; a++)
        {
            // The normals scroll in the opposite direction to the reflection and wave maps.
            renderers[a].sharedMaterial.SetTextureOffset("_Normals", -(offset));
           renderers[a].sharedMaterial.SetTextureOffset("_ReflectTex",offset);
           renderers[a].sharedMaterial.SetTextureOffset("_WaveMap", offset);
        }
    }
}
