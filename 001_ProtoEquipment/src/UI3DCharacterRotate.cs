/*
 * Drag rotation for a displayed model. A single-finger drag turns target around the vertical axis.
 * While isDirty holds, LateUpdate writes the yaw to target's rotation each frame, adding xRotate
 * as pitch only after SetPerspectiveRotate.
 */
using UnityEngine;

/// <summary>
/// 使用它可以对界面中激活的物体进行旋转
/// </summary>
public class UI3DCharacterRotate : MonoBehaviour
{
	private int mTouchID;
	private bool mStarted = false;
	bool mPressed = false;
	private bool isDirty;
	public float speed = 100f;
	private Transform mTarget;

	private bool bPerspective;
	private float xRotate;
	private float yRotate = -180f;

	public Transform target
	{
		get { return mTarget; }
		set 
		{
			// Assigning a target starts from its current yaw and leaves perspective mode, so pitch
			// stays zero until SetPerspectiveRotate is called again.
			mTarget = value;
			bPerspective = false;
			Vector3 rotate = mTarget.rotation.eulerAngles;
			yRotate = rotate.y;
		}
	}

	public void SetPerspectiveRotate()
	{
		bPerspective = true;
		isDirty = true;
	}
	void OnPress(bool pressed)
	{
		// A second touch cancels the press, so a pinch does not rotate the model.
		if (UnityEngine.Input.touchCount > 1) 
		{
			mPressed = false;
		}
		if (enabled && NGUITools.GetActive(gameObject))
		{
			if (pressed)
			{
				if (!mPressed)
				{
					mTouchID = UICamera.currentTouchID;
					mPressed = true;
					mStarted = false;
				}
			}
			else if (mPressed && mTouchID == UICamera.currentTouchID)
			{
				mPressed = false;
				// isDirty is cleared only here on release; LateUpdate leaves it set, so the
				// rotation is reapplied every frame while the finger is down.
				isDirty = false;
			}
		}
	}

	void OnDrag(Vector2 delta)
	{
		if (UnityEngine.Input.touchCount > 1) 
		{
			return;
		}

		if (mPressed && mTouchID == UICamera.currentTouchID && enabled && NGUITools.GetActive(gameObject))
		{
			UICamera.currentTouch.clickNotification = UICamera.ClickNotification.BasedOnDelta;
			yRotate -= Input.GetAxis("Mouse X") * speed * Time.deltaTime;
			isDirty = true;
		}
	}

	/// <summary>Turns to nYRoate around the vertical axis and keeps the current tilt.</summary>
	public void SetRotate(float nYRoate)
	{
		SetRotate(nYRoate, xRotate);
	}

	public void SetRotate(float nYRoate,float nXRotate)
	{
		yRotate = nYRoate;
		xRotate = nXRotate;
		isDirty = true;
		LateUpdate();
	}

	void LateUpdate()
	{
		if (isDirty)
		{
			if (target != null)
			{
				if (bPerspective) 
				{
					target.rotation = Quaternion.Euler(xRotate, yRotate, 0);
				}
				else 
				{
					target.rotation = Quaternion.Euler(0, yRotate, 0);	
				}	
			}
		}
	}
}
