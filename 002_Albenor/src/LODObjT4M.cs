/*
 * Unity component whose Start and Update are empty, so it does nothing.
 */
using UnityEngine;

public class LODObjT4M : MonoBehaviour {

	void Start () {

	} 
	
	void Update () 
	{
	}
}
