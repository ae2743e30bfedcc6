using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A creature shown on its own, outside the character system (a UI preview, an NPC in a dialog, a
/// scene organ): a CreatureView built from a bip and a body-part map like SpriteProtoData's,
/// which plays the creature's motions. OnLoadReadyInvoke is called each time the bip has loaded.
/// </summary>
public class Model
{
    public SteinSimpleDele OnLoadReadyInvoke;

    private CreatureView mView;
    private string mBipName;
    private List<string> mBodyparts = new List<string>();

    public string bipName
    {
        get { return mBipName; }
    }

    public GameObject root
    {
        get { return mView == null ? null : mView.gameObject; }
    }

    public Transform transform
    {
        get { return mView == null ? null : mView.transform; }
    }

    public CreatureView View
    {
        get { return mView; }
    }

    /// <summary>
    /// Loads the bip when it changes and puts on the given parts, taking off those no longer
    /// listed. A part's value is "res" or "res_matIndex".
    /// </summary>
    public void ChangeView(string bipResName, Dictionary<string, string> bodypartDic)
    {
        if (mView == null)
        {
            mView = CreatureView.CreateCreatureView();
            mView.Init();
            mView.OnCreatureBipLoaded += HandleOnCreatureBipLoaded;
        }
        if (bipResName != mBipName)
        {
            mBipName = bipResName;
            mView.ChangeBip(bipResName);
        }

        List<string> parts = new List<string>();
        if (bodypartDic != null)
        {
            foreach (KeyValuePair<string, string> entry in bodypartDic)
            {
                string res = entry.Value;
                int matIndex = 0;
                int split = res.IndexOf('_');
                if (split >= 0)
                {
                    string[] segments = res.Split('_');
                    res = segments[0];
                    matIndex = int.Parse(segments[1]);
                }
                mView.ChangeBodypart(new CreatureCorporalityElementData(entry.Key, res, matIndex));
                parts.Add(entry.Key);
            }
        }
        foreach (string old in mBodyparts)
        {
            if (!parts.Contains(old))
                mView.ChangeBodypart(new CreatureCorporalityElementData(old, null), false);
        }
        mBodyparts = parts;
    }

    public void SetModelScale(float scale)
    {
        if (mView != null)
            mView.transform.localScale = Vector3.one * scale;
    }

    public void SetLayer(int layer)
    {
        if (mView != null)
            NGUITools.SetLayer(mView.gameObject, layer);
    }

    public void AnimIdle()
    {
        if (mView != null)
            mView.AnimIdle();
    }

    public void AnimReset()
    {
        if (mView != null)
            mView.AnimReset();
    }

    public void PlayerActionWithStr(string action, int type = 0, int value = 1)
    {
        if (mView != null)
            mView.AnimPlayActionWithStr(action, type, value);
    }

    public void PlayerRest()
    {
        if (mView != null)
            mView.AnimRest();
    }

    public void PlayerGiveExp(bool playOrStop, bool bGiveExp1)
    {
        if (mView != null)
            mView.AnimGiveExp(playOrStop, bGiveExp1);
    }

    public void Release()
    {
        if (mView == null)
            return;
        mView.OnCreatureBipLoaded -= HandleOnCreatureBipLoaded;
        mView.Release();
        Object.Destroy(mView.gameObject);
        mView = null;
        mBipName = null;
        mBodyparts.Clear();
    }

    private void HandleOnCreatureBipLoaded()
    {
        if (OnLoadReadyInvoke != null)
            OnLoadReadyInvoke();
    }
}
