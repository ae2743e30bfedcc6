/*
 * Unity component storing bone name strings and a root bone name; enumerating it walks the
 * bonesInfo array.
 */
using System.Collections.Generic;
using UnityEngine;

public class BodyElementBoneInfo : MonoBehaviour,System.Collections.IEnumerable
{
	public string[] bonesInfo;
	public string rootBone;
	#region IEnumerable implementation
	public System.Collections.IEnumerator GetEnumerator ()
	{
		return this.bonesInfo.GetEnumerator ();
	}
	#endregion
}
