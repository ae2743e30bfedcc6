/*
 * Unity component holding a serialized list of body part entries.
 */
using UnityEngine;
using System.Collections.Generic;
public class CreatureStructData : MonoBehaviour {
	[SerializeField]
	public List<CreatureBodypartData> bodyElementStruct;
}
