/*
 * Tracks one quest's search marker. AddSearchEff records the quest id and position and loads the
 * marker effect, which the load callback places on the ground and puts on layer 8. ReleaseRes
 * destroys the marker.
 */
using UnityEngine;
using Albenor.Commons.Bundles;
using System;

public class SearchEffInfo 
{
	public int questId = 0;
	public GameObject SearchObj = null;
	public Vector3 searchPos = new Vector3();
	private bool released = false;
	
	
	/// <summary>
	/// The effect loads asynchronously, so SearchObj stays null until the callback runs, and
	/// ReleaseRes called before then keeps the callback from creating it.
	/// </summary>
	public void AddSearchEff (int taskId, Vector3 pos) {
		questId = taskId;
		searchPos = pos;
		// Cleared so that a reused instance can load again after an earlier ReleaseRes.
		released = false;
		
		IAsyncResult<GameObject> assetResult = BundleResources.GetResources().LoadAssetAsync<GameObject>(SteinResType.Effect.ToString() + "/" + 23045);
        assetResult.OnCallback((result) =>
        {
            if (!string.IsNullOrEmpty(result.Error))
            {
                Debug.LogWarningFormat("加载特效 [{0}] 失败.Error：{1}", 23045.ToString(), result.Error);
                return;
            }
            if (released)
            {
                return;
            }
            SearchObj = GameObject.Instantiate(result.Result, SceneViewObject.GetInstance().effectNode);
			
			//射线检测一下位置
			RaycastHit hit;
			// The ray starts 1000 units above searchPos and is 1000 long, so it only finds layer
			// 11 surfaces between there and searchPos's own height; for y 5 that range is 5 to
			// 1005.
			bool isCollider = Physics.Raycast( searchPos + new Vector3(0, 1000, 0), Vector3.down, out hit, 1000, 1 << 11);
			if (isCollider) {
				SearchObj.transform.position = new Vector3(hit.point.x, hit.point.y + 0.1f, hit.point.z);
			}else {
				SearchObj.transform.position = searchPos;
			}
			NGUITools.SetLayer(SearchObj, 8);
        });
	}
	
	public void ReleaseRes() {
		released = true;
		if (SearchObj != null) {
			GameObject.Destroy(SearchObj);
			SearchObj = null;
		}
	}
	
}
