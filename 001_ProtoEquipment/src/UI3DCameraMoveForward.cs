/*
 * Pinch zoom for a UI camera. A two-finger press records the finger spacing, and drags update the
 * current spacing and mark the view dirty. LateUpdate then places the camera between
 * mCameraForwardOffset and the origin of its parent. Releasing folds the pinch into mDistance,
 * clamped to 0..400, so successive pinches add up.
 */
using UnityEngine;

public class UI3DCameraMoveForward : MonoBehaviour
{
	private bool isDirty;
	private Camera mUICamera;
	public float speed = 100f;
	private const float MaxDistance = 400;
	private Vector3 mCameraForwardOffset = Vector3.zero;

	//TouchID
	private bool mPressed = false;
	private float mOriTouchDistance = 0.0f;
	private float mCurTouchDistance = 0.0f;
	private float touchCount = 2;

	private float mDistance = 400;

	public Camera UICamera
	{
		get { return mUICamera; }
		set { mUICamera = value; }
	}

	public void SetCameraForwardOffset(Vector3 pOffset)
	{
		mCameraForwardOffset = pOffset;
		mDistance = MaxDistance;

		mUICamera.transform.localPosition = Vector3.zero;
		mOriTouchDistance = mCurTouchDistance = 0;
		isDirty = true;
		// Called directly so the reset position applies at once instead of on the next frame.
		LateUpdate();
	}

	void OnDisable()
	{
		mUICamera.transform.localPosition = Vector3.zero;	
	}

	void OnPress(bool pressed)
	{
		if (!enabled)
			return;

		if (pressed && UnityEngine.Input.touchCount == touchCount) 
		{	
			mPressed = true;
            mOriTouchDistance = mCurTouchDistance = Vector2.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position);
            Debug.LogWarning("position0 " + Input.GetTouch(0).position.ToString() + "position1 " + Input.GetTouch(1).position.ToString() + " distance " + mOriTouchDistance.ToString());
		}
		else 
		{	
			mPressed = false;
			// Spreading the fingers 100 pixels from mDistance 400 stores 300. A press with other
			// than two touches commits no change, because both spacings were reset to zero.
			mDistance = Mathf.Clamp(mDistance - (mCurTouchDistance - mOriTouchDistance),0, MaxDistance);
			mCurTouchDistance = 0.0f;
			mOriTouchDistance = 0.0f;
		}
	}

	void OnDrag(Vector2 delta)
	{
		if (!enabled) 
		{
			return;
		}

		if (mOriTouchDistance != 0 && UnityEngine.Input.touchCount == touchCount && mPressed) 
		{
			isDirty = true;
			mCurTouchDistance = Vector2.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position);
		}
	}

	void LateUpdate()
	{
		if (isDirty && mUICamera != null)
		{
			isDirty = false;
			float distance = Mathf.Clamp(mDistance - (mCurTouchDistance - mOriTouchDistance),0, MaxDistance);
			// The Lerp weight is distance/400: distance 400 puts the camera at zero, 0 puts it at
			// the full offset, and 300 puts it at a quarter of the offset.
			mUICamera.transform.localPosition = Vector3.Lerp(mCameraForwardOffset, Vector3.zero, distance / MaxDistance);
		}
	}
}
