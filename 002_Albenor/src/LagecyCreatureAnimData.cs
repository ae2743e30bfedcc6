/*
 * Unity component holding an animation set name and clip data entries.
 */
using UnityEngine;
using System.Collections.Generic;
public class LagecyCreatureAnimData : MonoBehaviour {
	public string AnimSetName;
	//按照AnimEnum来取动画
	public List<AnimClipData> LagecyAnimList;
}
