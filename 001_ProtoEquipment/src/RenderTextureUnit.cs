using UnityEngine;

/// <summary>
/// A small stage out of the scene's sight with its own camera rendering into a texture, which a
/// UI shows (a UITexture's mainTexture). Units are kept by Name (RenderTextureMngr.Get); each
/// stands at its own place so that their cameras see only their own content. Enable starts the
/// camera, Destroy removes the stage and frees the texture.
/// </summary>
public class RenderTextureUnit
{
    public const int TEXTURE_SIZE = 512;
    /// <summary>Stages line up along x from here, STAGE_SPACING apart.</summary>
    public static readonly Vector3 STAGE_ORIGIN = new Vector3(10000f, -10000f, 0f);
    public const float STAGE_SPACING = 100f;

    private static int sCount;

    private string mName;
    protected GameObject stage;

    public Camera camera;
    public RenderTexture texture;

    public RenderTextureUnit()
    {
        int index = ++sCount;
        mName = GetType().Name + "_" + index;
        stage = new GameObject(mName);
        stage.transform.position = STAGE_ORIGIN + Vector3.right * STAGE_SPACING * index;

        GameObject cameraGo = new GameObject("Camera");
        cameraGo.transform.parent = stage.transform;
        cameraGo.transform.localPosition = new Vector3(0f, 1f, -5f);
        cameraGo.transform.LookAt(stage.transform.position + Vector3.up);
        camera = cameraGo.AddComponent<Camera>();
        texture = new RenderTexture(TEXTURE_SIZE, TEXTURE_SIZE, 24);
        camera.targetTexture = texture;
        camera.enabled = false;
    }

    public string Name
    {
        get { return mName; }
    }

    /// <summary>What the unit shows; called once after it is made.</summary>
    public virtual void Setup(object data)
    {
    }

    public void Enable()
    {
        if (stage != null)
            stage.SetActive(true);
        if (camera != null)
            camera.enabled = true;
    }

    public void Disable()
    {
        if (camera != null)
            camera.enabled = false;
    }

    public virtual void Destroy()
    {
        if (stage != null)
        {
            Object.Destroy(stage);
            stage = null;
        }
        camera = null;
        if (texture != null)
        {
            texture.Release();
            texture = null;
        }
    }
}
