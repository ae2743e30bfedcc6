/*
 * Abstract base for camera motion patterns that move one target Transform. curPos reads and writes
 * its local position, while curRotation reads and writes its world rotation. The Hashtable form of
 * ApplyParam forwards each entry to the abstract per-key overload that subclasses implement.
 */
using System.Collections;
using UnityEngine;

public abstract class ASteinCamPattenBase
{
	public ASteinCamPattenBase( Transform target ){
		tweenTarget = target;
	}
    public UnityEngine.Transform tweenTarget;

	public Vector3 curPos{ get { return tweenTarget.transform.localPosition ; } set { tweenTarget.transform.localPosition = value ;} }
	public Quaternion curRotation{ get { return tweenTarget.rotation ; } set { tweenTarget.rotation = value ;} }
    public Vector3 targetPos;
    public Quaternion targetRotation;
	
	public void ApplyParam( Hashtable ht , bool instant = true)
	{
		foreach( DictionaryEntry kv in ht )
		{
			// Every key must be a SteinTweenParamType, or this cast throws.
			ApplyParam( (SteinTweenParamType)kv.Key , kv.Value , instant);
		}
	}
	
    public abstract void CalcuTransform();
	public abstract void ApplyTransform();
	public abstract void ApplyParam( SteinTweenParamType type , object param , bool instant = true);
}
