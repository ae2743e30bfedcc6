/*
 * Spawns one prefab copy when the effect starts, attached to a source bone if one is found. The
 * effect counts as complete after lifeTime seconds, and a lifeTime of zero or less never
 * completes.
 */
using UnityEngine;

public class SimpleFxViewObject : AbstractEffectViewObject
{
    public GameObject fxPrefab;
    public float lifeTime;
    public string mountPos;
    public FXMountType mountType = FXMountType.MOUNT;
    public Vector3 offsetPosition;
    public Quaternion direction;

    protected GameObject _fxObj;

    protected override void OnSpawned()
    {
    }

    protected override void OnDespawned()
    {
        UnityEngine.Object.Destroy(_fxObj);
    }

    protected override void OnStartup()
    {
        if (fxPrefab == null)
        {
            Debug.LogError("No fxPrefab Assigned!");
            return;
        }
        // Requires a source. Without a matching bone, the copy is unparented, so the offset and
        // direction below become its world position and rotation.
        Transform mount = _source.FindBone(mountPos);
        if (mount == null)
        {
            _fxObj = UnityEngine.Object.Instantiate(fxPrefab);
        }
        else
        {
            _fxObj = UnityEngine.Object.Instantiate(fxPrefab, mount.position + offsetPosition, mount.rotation);
            _fxObj.transform.parent = mount;
            _fxObj.layer = mount.gameObject.layer;
        }
        _fxObj.transform.localPosition = offsetPosition;
        _fxObj.transform.localRotation = direction;
        _fxObj.transform.localScale = Vector3.one;

		Renderer[] renders = _fxObj.GetComponentsInChildren<Renderer>();
		foreach (Renderer render in renders)
		{
			if (render != null)
			{
				render.gameObject.layer = 9;
			}
		}

        this.Resume();
    }

    public override void FrameUpdate(float detlaTime)
    {
    }

    public override void SetEffectParams(string[] effectParam)
    {
    }

    public override FXViewType effectType
    {
        get { return FXViewType.Simple; }
    }

    public override bool IsComplete
    {
        get
        {
            if (lifeTime <= 0)
            {
                return false;
            }
            // With a bornTime of 10 and a lifeTime of 2, the effect is complete from Time.time 12
            // on.
            return Time.time - bornTime >= lifeTime;
        }
    }
}
