/*
 * Keeps a static list of every live instance so `OnAnchors` can push notch offsets to all of them
 * at once. Active instances are anchored immediately. Inactive ones set a flag and anchor on their
 * next `OnEnable`.
 */
using System.Collections.Generic;
using UnityEngine;
public class AnchorUIData : MonoBehaviour
{
	public List<NGUIRootAnchorHelper> anchorList;
	public static List<AnchorUIData> AnchorUIDatas = new List<AnchorUIData>();
	/// <summary>
	/// Set by `OnAnchors` for inactive objects and consumed once in `OnEnable`.
	/// </summary>
	private bool needAnchor;
	void Awake()
	{
		AnchorUIDatas.Add(this);
	}
	
	void Start()
	{
		OnAnchor();
	}

	void OnEnable()
	{
		if(needAnchor)
		{
			needAnchor = false;
			OnAnchor();
		}
	}

	void OnDisable()
	{
		
	}

	void OnDestroy()
	{
		AnchorUIDatas.Remove(this);
	}
	public static void OnAnchors()
	{
		// A zero notch height skips all instances.
		if(NGUITools.NotchHeight == 0)
			return;
		for(int i = 0;i < AnchorUIDatas.Count; i++)
		{
			AnchorUIData data = AnchorUIDatas[i];
			if(data == null)
			{
				continue;
			}
			if(data.gameObject.activeInHierarchy)
			{
				data.OnAnchor();
			}
			else
			{
				data.needAnchor = true;
			}
		}
	}

	public void OnAnchor()
	{
        for (int i = 0; i < anchorList.Count; i++) {
			NGUIRootAnchorHelper helper = anchorList[i];
            if (helper == null) {
                continue;
            }
			helper.updateType = NGUIRootAnchorHelper.UpdateType.OnEnable;
			// In `LandscapeLeft`, helpers of type L, TL and BL get the notch offsets and all
			// others get zero. `LandscapeRight` mirrors this for R, TR and BR. Any other
			// orientation leaves helpers unchanged.
			if(NGUITools.DeviceOrient == DeviceOrientation.LandscapeLeft)
			{
				if (helper.type == NGUIRootAnchorHelper.AnchorType.L || helper.type == NGUIRootAnchorHelper.AnchorType.TL || helper.type == NGUIRootAnchorHelper.AnchorType.BL)
				{
					helper.ApplyAnchor(NGUITools.NotchHeight, NGUITools.NotchWidth);
				}
				else
				{
					helper.ApplyAnchor(0, 0);
				}
			}
			else if(NGUITools.DeviceOrient == DeviceOrientation.LandscapeRight)
			{
				if (helper.type == NGUIRootAnchorHelper.AnchorType.R || helper.type == NGUIRootAnchorHelper.AnchorType.TR || helper.type == NGUIRootAnchorHelper.AnchorType.BR)
				{
					helper.ApplyAnchor(NGUITools.NotchHeight, NGUITools.NotchWidth);
				}
				else
				{
					helper.ApplyAnchor(0, 0);
				}
			}
		}
	}
}
