/*
 * Describes a character's appearance: the main and riding skeleton resource names, a scale, a
 * resource logic id, and for each body part name the resource and material index to use. The
 * change methods update these values and raise events so a view can rebuild the affected part. The
 * main-skeleton methods can suppress their events through bInvokeChange. Release clears the
 * skeleton and body part events but leaves OnScaleChange subscribed.
 */
using System;
using System.Collections.Generic;

public class CharacterViewData {

	protected string mMainBipRes;


    private int _spriteResLogicId;
	protected string mRidingBipRes;

	private float mScale = 1f;

	/// <summary>
	/// Keyed by part name. The entry objects themselves are passed to listeners, so edits made in
	/// place by ChangeMainBodyPart also show in any entry a listener kept.
	/// </summary>
	protected Dictionary<string, CreatureCorporalityElementData> mMainBodypartMap = new Dictionary<string, CreatureCorporalityElementData>();
	protected Dictionary<string, CreatureCorporalityElementData> mRidingBodypartMap = new Dictionary<string, CreatureCorporalityElementData>();
	public CharacterViewData()
	{
	}
	
	public void Release()
	{
		if (OnCreatureBipChange != null)
			OnCreatureBipChange = null;
		if (OnCreatureBodypartChange != null)
			OnCreatureBodypartChange = null;
		if (OnRidingCreatureBipChange != null)
			OnRidingCreatureBipChange = null;
		if (OnRidingCreatureBodypartChange != null)
			OnRidingCreatureBodypartChange = null;
	}

    #region Scale
    public event SteinFloatDele OnScaleChange;
	public float Scale
	{
		get { return mScale; }
	}

	/// <summary>
	/// Raises OnScaleChange on every call, even when the scale is unchanged.
	/// </summary>
	public void SetScale(float scale)
	{
		mScale = scale;
		if (OnScaleChange != null)
		{
			OnScaleChange(mScale);
		}
	}
    #endregion

    #region Main bip
    public event SteinStringDele OnCreatureBipChange;
	public event CreatureBodypartChangeDele OnCreatureBodypartChange;

	public string MainBipId
	{
		get { return mMainBipRes; }
	}

	public Dictionary<string, CreatureCorporalityElementData> MainBodypartMap
	{
		get { return mMainBodypartMap; }
	}

	public void ChangeMainBip(string mainBipRes, bool bInvokeChange = true)
	{
		mMainBipRes = mainBipRes;
		if (bInvokeChange &&
			OnCreatureBipChange != null)
		{
			OnCreatureBipChange(mMainBipRes);
		}
	}

	/// <summary>
	/// An unknown part name does nothing and raises no event. Otherwise the listener receives the
	/// removed entry with false.
	/// </summary>
	public void RemoveMainBodyPart(string partName, bool bInvokeChange = true)
	{
		if(mMainBodypartMap.ContainsKey(partName))
		{
			var curData = mMainBodypartMap[partName];
			mMainBodypartMap.Remove(partName);
			if(bInvokeChange && OnCreatureBodypartChange != null)
			{
				OnCreatureBodypartChange(curData, false);
			}
		}
	}
	/// <summary>
	/// An existing entry is edited in place rather than replaced, and the listener receives it with
	/// true whether it was added or changed.
	/// </summary>
	public void ChangeMainBodyPart(string partName, string partRes, int matIndex, bool bInvokeChange = true)
	{
		if (mMainBodypartMap.ContainsKey(partName))
		{
			mMainBodypartMap[partName].resName = partRes;
			mMainBodypartMap[partName].matIndex = matIndex;
		}
		else
		{
			mMainBodypartMap.Add(partName, new CreatureCorporalityElementData(partName, partRes, matIndex));
		}
		if(bInvokeChange && OnCreatureBodypartChange != null)
		{
			OnCreatureBodypartChange(mMainBodypartMap[partName], true);
		}
	}
	/// <summary>
	/// Returns null for an unknown part, unlike the dictionary indexer, which would throw.
	/// </summary>
	public CreatureCorporalityElementData GetMainBodyPartData(string partname)
	{
		if(mMainBodypartMap.ContainsKey(partname))
		{
			return mMainBodypartMap[partname];
		}
		return null;
	}
    #endregion


    public int spriteResLogicId {
        get
        {
            return _spriteResLogicId;
        }
        set
        {
            _spriteResLogicId = value;
        }
    }

	#region Riding
	public event SteinStringDele OnRidingCreatureBipChange;
	public event CreatureBodypartChangeDele OnRidingCreatureBodypartChange;
	
	public string RidingBipId
	{
		get { return mRidingBipRes; }
	}
	
	public Dictionary<string, CreatureCorporalityElementData> RidingBodypartMap
	{
		get { return mRidingBodypartMap; }
	}
	
	public void ChangeHorseBip(string mainBipRes)
	{
		mRidingBipRes = mainBipRes;
		if (OnRidingCreatureBipChange != null)
		{
			OnRidingCreatureBipChange(mRidingBipRes);
		}
	}
	
	
	/// <summary>
	/// partRes may carry a material index after an underscore. "horse_2" stores resource "horse"
	/// with material 2. "horse" gives material 0 to a new entry and keeps the existing material of
	/// an entry already stored. Only the first two pieces are used, so "horse_2_x" still gives
	/// material 2, while "horse_" or "horse_x" makes int.Parse throw FormatException.
	/// </summary>
	public void ChangeHorseBodyPart(string partName, string partRes)
	{
		if(partRes.IndexOf('_') < 0)
		{
			if (mRidingBodypartMap.ContainsKey(partName))
			{
				mRidingBodypartMap[partName].resName = partRes;
			}
			else
			{
				mRidingBodypartMap.Add(partName, new CreatureCorporalityElementData(partName, partRes, 0));
			}
		}
		else
		{
			string[] t_splitRes      = partRes.Split('_');
			if (mRidingBodypartMap.ContainsKey(partName))
			{
				mRidingBodypartMap[partName].resName = t_splitRes[0];
				mRidingBodypartMap[partName].matIndex = int.Parse(t_splitRes[1]);
			}
			else
			{
				mRidingBodypartMap.Add(partName, new CreatureCorporalityElementData(partName, t_splitRes[0], int.Parse(t_splitRes[1])));
			}
		}
		
		// Always raised when a listener exists; unlike the main-part methods, there is no flag to
		// suppress it.
		if(OnRidingCreatureBodypartChange != null)
		{
			OnRidingCreatureBodypartChange(mRidingBodypartMap[partName], true);
		}
	}
	
	/// <summary>
	/// Returns null for a part name that has no riding entry.
	/// </summary>
	public CreatureCorporalityElementData GetRidingBodyPartData(string partIndex)
	{
		if (mRidingBodypartMap.ContainsKey(partIndex))
		{
			return mRidingBodypartMap[partIndex];
		}
		return null;
	}
	#endregion

}
