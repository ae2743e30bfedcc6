using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A character shown outside the scene's actors (the login showcase, dialog and gift previews, organ
/// animations): a CreatureView built from a skeleton (bip) and body parts. OnLoadReadyInvoke runs
/// once the skeleton and every part asked for by the last ChangeView are loaded.
/// </summary>
public class Model
{
    private CreatureView mView;
    private int mPendingParts;
    private bool mBipLoaded;

    public SteinSimpleDele OnLoadReadyInvoke;

    /// <summary>
    /// The skeleton of the last ChangeView.
    /// </summary>
    public string bipName = string.Empty;

    public Model()
    {
        mView = CreatureView.CreateCreatureView();
        mView.Init();
        mView.OnCreatureBipLoaded += HandleOnBipLoaded;
        mView.OnBodypartReady += HandleOnBodypartReady;
    }

    /// <summary>
    /// The view the model is shown by, for effects that attach to the showcase character.
    /// </summary>
    public CreatureView view
    {
        get { return mView; }
    }

    public Transform transform
    {
        get { return mView != null ? mView.transform : null; }
    }

    public GameObject root
    {
        get { return mView != null ? mView.gameObject : null; }
    }

    /// <summary>
    /// Body part values are "name" or "name_index", as in XBActorCharacter.ChangeView.
    /// </summary>
    public void ChangeView(string bip, Dictionary<string, string> bodyparts)
    {
        if (mView == null)
            return;
        mPendingParts = bodyparts != null ? bodyparts.Count : 0;
        if (bip != bipName || !mView.BipReady)
        {
            bipName = bip;
            mBipLoaded = false;
            mView.ChangeBip(bip);
        }
        if (bodyparts != null)
        {
            foreach (KeyValuePair<string, string> entry in bodyparts)
            {
                int sep = entry.Value.IndexOf('_');
                if (sep < 0)
                    mView.ChangeBodypart(new CreatureCorporalityElementData(entry.Key, entry.Value), true);
                else
                    mView.ChangeBodypart(new CreatureCorporalityElementData(entry.Key, entry.Value.Substring(0, sep), int.Parse(entry.Value.Split('_')[1])), true);
            }
        }
        TryInvokeLoadReady();
    }

    /// <summary>
    /// Changes only the body parts, on the skeleton of the last ChangeView.
    /// </summary>
    public void ChangeView(Dictionary<string, string> bodyparts)
    {
        ChangeView(bipName, bodyparts);
    }

    /// <summary>
    /// Changes one body part, on the skeleton of the last ChangeView.
    /// </summary>
    public void ChangeView(CreatureCorporalityElementData bodypart)
    {
        if (mView == null || bodypart == null)
            return;
        mPendingParts = 1;
        mView.ChangeBodypart(bodypart, true);
        TryInvokeLoadReady();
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

    public void SetModelScale(float scale)
    {
        if (mView != null)
            mView.transform.localScale = Vector3.one * scale;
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

    /// <summary>
    /// Drops the view and its object; the model is empty afterwards.
    /// </summary>
    public void Release()
    {
        if (mView == null)
            return;
        mView.OnCreatureBipLoaded -= HandleOnBipLoaded;
        mView.OnBodypartReady -= HandleOnBodypartReady;
        mView.Release();
        Object.Destroy(mView.gameObject);
        mView = null;
    }

    private void HandleOnBipLoaded()
    {
        mBipLoaded = true;
        TryInvokeLoadReady();
    }

    private void HandleOnBodypartReady(CreatureBodypart bodypart)
    {
        mPendingParts--;
        TryInvokeLoadReady();
    }

    private void TryInvokeLoadReady()
    {
        if (!mBipLoaded || mPendingParts > 0)
            return;
        mPendingParts = int.MaxValue;
        if (OnLoadReadyInvoke != null)
            OnLoadReadyInvoke();
    }
}
