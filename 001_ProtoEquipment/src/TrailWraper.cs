/*
 * Trail component whose methods all have empty bodies, so every call returns without doing
 * anything.
 */
using UnityEngine;

public class TrailWraper : MonoBehaviour {
	
	void Start () {
	
	}

    public void LoadTrail(string name)
	{
	}

	public void StartTrail(string res)
	{
	}

	public void StartTrail()
	{
	}

	public void SetLength(float lengthTime)
	{
	}

	public void FadeOutTrail(float fadeoutTime)
	{
	}

	public void Clear()
	{
	}

}
