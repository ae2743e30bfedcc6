using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A character, mount or weapon shown in a UI: a Model built from a SpriteProtoData on the unit's
/// stage, in front of its camera. ChangeView dresses it anew; OnLoadReadyInvoke is called once it
/// has loaded.
/// </summary>
public class UIRenderPreviewModel : RenderTextureUnit
{
    public Model model;

    public SteinSimpleDele OnLoadReadyInvoke
    {
        get { return model.OnLoadReadyInvoke; }
        set { model.OnLoadReadyInvoke = value; }
    }

    public override void Setup(object data)
    {
        model = new Model();
        model.transform.parent = stage.transform;
        model.transform.localPosition = Vector3.zero;
        model.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
        SpriteProtoData protoData = data as SpriteProtoData;
        if (protoData != null)
            ChangeView(protoData.bipResName, protoData.bodypartDic);
    }

    public void ChangeView(string bipResName, Dictionary<string, string> bodypartDic)
    {
        model.ChangeView(bipResName, bodypartDic);
    }

    /// <summary>Gives the shown creature its ground shadow.</summary>
    public void CreateShadow()
    {
        CreatureView view = model.root == null ? null : model.root.GetComponent<CreatureView>();
        if (view != null)
            view.UseShadow = true;
    }

    public override void Destroy()
    {
        if (model != null)
        {
            model.Release();
            model = null;
        }
        base.Destroy();
    }
}
