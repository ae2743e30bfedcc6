/*
 * A drag rotates target about the vertical axis. On release, when mRotateTarget is positive, the
 * angle snaps to a multiple of that step within -180..0, and iTween turns the target there over
 * 0.8 seconds.
 */
using UnityEngine;

/// <summary>
/// 拖动旋转物体，松手后对齐到最接近的角度
/// </summary>
public class UI3DRotate : MonoBehaviour
{
	private int mTouchID;
	private bool mStarted = false;
	bool mPressed = false;
	private bool isDirty;
	public Transform target;
	public SteinSimpleDele OnRotateFinish;
	public int mRotateTarget = 20;
	public float xRotate = -180f;
	public float speed = 100f;

	void OnEnable()
	{
		if (target != null && mRotateTarget > 0)
		{
			iTween.Stop(target.gameObject);
		}
	}

	void OnPress(bool pressed)
	{
		if (enabled && NGUITools.GetActive(gameObject))
		{
			if (pressed)
			{
				if (!mPressed)
				{
					mTouchID = UICamera.currentTouchID;
					mPressed = true;
					mStarted = false;
					if (mRotateTarget > 0)
					{
						iTween.Stop(target.gameObject);
					}
				}
			}
			else if (mPressed && mTouchID == UICamera.currentTouchID)
			{
				mPressed = false;
				// Clearing isDirty stops LateUpdate from overwriting the rotation that the tween
				// applies.
				isDirty = false;
				if (mRotateTarget > 0)
				{
					// Wraps the angle into (-360, 0], so 100 becomes -260. With step 20, -195
					// truncates to -180, is 15 off (more than 10) and drops to -200, then clamps
					// to -180; -280 maps to 0.
					xRotate = (xRotate % 360 - 360) % 360;
					float snapRotate = Mathf.CeilToInt(xRotate) / mRotateTarget * mRotateTarget;
					if (Mathf.Abs(xRotate - snapRotate) > mRotateTarget / 2)
					{
						snapRotate -= mRotateTarget;
					}

					if (snapRotate > 0 || snapRotate < -270)
					{
						snapRotate = 0;
					}
					else if (snapRotate < -180)
					{
						snapRotate = -180;
					}

					xRotate = snapRotate;
					iTween.RotateTo(target.gameObject, Vector3.up * snapRotate, 0.8f);
					// Fires right after the tween starts, not when it ends.
					if (OnRotateFinish != null)
					{
						OnRotateFinish();
					}
				}
			}
		}
	}

	void OnDrag(Vector2 delta)
	{
		if (mPressed && mTouchID == UICamera.currentTouchID && enabled && NGUITools.GetActive(gameObject))
		{
			UICamera.currentTouch.clickNotification = UICamera.ClickNotification.BasedOnDelta;
			xRotate += Input.GetAxis("Mouse X") * speed * Time.deltaTime;
			isDirty = true;
		}
	}

	void LateUpdate()
	{
		if (isDirty && target != null)
		{
			target.rotation = Quaternion.Euler(0, xRotate, 0);
		}
	}
}
