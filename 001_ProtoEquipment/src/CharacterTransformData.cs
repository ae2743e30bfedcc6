/*
 * Stores a character's logical ground position (X and Z), an integer facing, and the horizontal
 * and vertical animation input. SetPos(Vector3) also keeps the full vector as RealPos. SetPos(x,
 * z) updates only X and Z, so RealPos can differ from them after that call.
 */
using UnityEngine;

public class CharacterTransformData
{

	protected float mX;
	protected float mZ;

	protected int mDir;

	protected float mH;
	protected float mV;

	private Vector3 mRealPos = Vector3.zero;
	public float X
	{
		get { return mX; }
	}

	public float Z
	{
		get { return mZ; }
	}

	public int Dir
	{
		get { return mDir; }
	}
	

	/// <summary>
	/// 左右方向
	/// </summary>
	public float H
	{
		get { return mH; }
	}

	/// <summary>
	/// 前后方向
	/// </summary>
	public float V
	{
		get { return mV; }
	}

	public void SetPos(float x, float z)
	{
		mX = x;
		mZ = z;
	}

	public Vector3 RealPos { get { return mRealPos; } }

	public void SetPos(Vector3 pos)
	{
		SetPos(pos.x, pos.z);
		mRealPos = pos;
	}
	
	public void SetDir(int dir)
	{
		mDir = dir;
	}

	public void SetAnimDir(float h , float v)
	{
		mH = h;
		mV = v;
	}
}
