/*
 * Singleton that places effects in the scene for a limited time and removes them when their time
 * runs out. StartUp sets the running flag and registers with SDevidedUpdater, whose FrameUpdate
 * calls count each effect down. AddSceneEffect loads an effect asynchronously and, if the manager
 * is still running when the load completes, instantiates it under the character node and adds it
 * to the timed list. Terminate destroys every remaining effect and unregisters.
 */
using UnityEngine;
using System.Collections.Generic;
using Albenor.Commons.Bundles;
using System;

public class XBSceneTimeEffect {
	public GameObject mEffectObj;
	public float mLeftTime; //效果剩余时间
}

public class XBSceneTimerEffectManager : ILFUpdateListener
{
	
	private static XBSceneTimerEffectManager mInstance = null;
	
	private bool mStart = false;
	
	private List<XBSceneTimeEffect> mTimerEffects = new List<XBSceneTimeEffect>();
	private List<XBSceneTimeEffect> mRemoveTimerEffects = new List<XBSceneTimeEffect>();
	
	public XBSceneTimerEffectManager()
	{
	}
	
	public static XBSceneTimerEffectManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new XBSceneTimerEffectManager();
        }
        return mInstance;
    }
	
    public void StartUp()
    {
		mStart = true;
        SDevidedUpdater.AddUpdateListener(this);
    }
	
	//只会在离开场景的时候调用一次
    public void Terminate()
    {
		while(mTimerEffects.Count > 0) 
		{
			XBSceneTimeEffect effect = mTimerEffects[0];
			mTimerEffects.RemoveAt(0);
			effect.mEffectObj.gameObject.SetActive(false);
			effect.mEffectObj.transform.parent = null;
			GameObject.Destroy(effect.mEffectObj);
		}
        
		mStart = false;
        SDevidedUpdater.RemoveUpdateListener(this);
    }
	
	public void AddSceneEffect(int effectId, int x,int z, int removeTime) {
		// Calls before StartUp or after Terminate are ignored, as is a zero duration. A negative
		// duration still loads, and the effect is removed on the first update.
		if (!mStart || removeTime == 0) {
			return;
		}
		
		IAsyncResult<GameObject> assetResult = BundleResources.GetResources().LoadAssetAsync<GameObject>(SteinResType.Effect.ToString() + "/" + effectId);
        assetResult.OnCallback((result) =>
        {
            if (!string.IsNullOrEmpty(result.Error))
            {
                Debug.LogWarningFormat("加载特效 [{0}] 失败.Error：{1}", effectId, assetResult.Error);
                return;
            }
			if (!mStart) { //场地启动的时候才实例化出obj
				return; 
			}
			
			GameObject effObj = GameObject.Instantiate(result.Result);
			effObj.transform.parent = SceneViewObject.GetInstance().CharacterNode;
			
			effObj.transform.localPosition = LormeZa.Move.MoveUtils.RaycastPosition(new Vector3(x, 0, z), 1f);
			effObj.transform.localRotation = Quaternion.identity;
			effObj.transform.localScale = Vector3.one;
			
			XBSceneTimeEffect effect = new XBSceneTimeEffect();
			effect.mEffectObj = effObj;
			// The duration is in seconds and counted down by FrameUpdate; with removeTime 5 and
			// steps of 0.1, the effect goes after about 50 updates.
			effect.mLeftTime = removeTime;
			mTimerEffects.Add(effect);
			
        });
	}
	
	
	public void FrameUpdate(float deltaTime)
    {
		mRemoveTimerEffects.Clear();
		
		// Expired effects are gathered first and removed in a second loop, so the list is not
		// changed while it is being indexed.
		for (int i = 0; i < mTimerEffects.Count ; i++) 
		{
			XBSceneTimeEffect effect = mTimerEffects[i];
			effect.mLeftTime = effect.mLeftTime - deltaTime;
			if (effect.mLeftTime <= 0)
			{
				mRemoveTimerEffects.Add(effect);
			}
		}
		
		//清除时间到的特效
		for (int i = 0; i < mRemoveTimerEffects.Count; i++) 
		{
			XBSceneTimeEffect effect = mRemoveTimerEffects[i];
			mTimerEffects.Remove(effect);
			
			effect.mEffectObj.gameObject.SetActive(false);
			effect.mEffectObj.transform.parent = null;
			GameObject.Destroy(effect.mEffectObj);
		}
		
		mRemoveTimerEffects.Clear();
    }
	
}
