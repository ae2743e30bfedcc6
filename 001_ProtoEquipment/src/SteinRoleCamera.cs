using UnityEngine;

/// <summary>
/// The third-person camera that follows the role: it orbits lookTarget at yaw x and pitch y, at
/// normalDistance and heightOffset above it. The 2D view keeps the orbit fixed; the 3D view lets
/// it be turned; AutoManualRotate swings it behind the target; an NPC talk moves it along a line
/// while looking at the NPC.
/// </summary>
public class SteinRoleCamera : MonoBehaviour
{
    /// <summary>Distances of the three view ranges (near, middle, far).</summary>
    public static readonly float[] RANGE_DISTANCES = { 10f, 13.5f, 17f };
    public const float PITCH_2D = 35f;

    public Transform lookTarget;
    public float x = 0f;
    public float y = 24.2f;
    public float normalDistance = 13.5f;
    public float heightOffset = 1.5f;
    public bool Is3D = true;
    /// <summary>True while AutoManualRotate swings the camera.</summary>
    public bool needRotate;

    private float mRotateSpeed;
    private int mLockType = -1;
    private float mTargetDistance = -1f;
    private bool mInTalk;
    private Vector3 mTalkFrom;
    private Vector3 mTalkTo;
    private Vector3 mTalkLook;
    private float mTalkTime;

    public const float TALK_MOVE_TIME = 0.5f;

    public void SetData(Transform target)
    {
        lookTarget = target;
        CameraMovement();
    }

    public void ChangeTo2DView()
    {
        Is3D = false;
        y = PITCH_2D;
    }

    public void ChangeTo3DView()
    {
        Is3D = true;
    }

    /// <summary>Range 0 is near, 1 middle, 2 far; others are clamped.</summary>
    public void ChangeRangeOfView(int range)
    {
        normalDistance = RANGE_DISTANCES[Mathf.Clamp(range, 0, RANGE_DISTANCES.Length - 1)];
        mTargetDistance = -1f;
    }

    /// <summary>Zooms within the near and far ranges.</summary>
    public void ApplyZoom(float distance)
    {
        normalDistance = Mathf.Clamp(distance, RANGE_DISTANCES[0], RANGE_DISTANCES[RANGE_DISTANCES.Length - 1]);
    }

    /// <summary>Eases the distance out to the far range.</summary>
    public void TweenCameraNormalDistanceToFar()
    {
        mTargetDistance = RANGE_DISTANCES[RANGE_DISTANCES.Length - 1];
    }

    /// <summary>Swings the camera behind the target at speed degrees a second.</summary>
    public void AutoManualRotate(float speed)
    {
        if (mLockType >= 0)
            return;
        mRotateSpeed = speed;
        needRotate = true;
    }

    public void StopAutoManualRotate()
    {
        needRotate = false;
    }

    /// <summary>-1 frees the camera; 0 or more locks its angles.</summary>
    public void SetCameraLockType(int lockType)
    {
        mLockType = lockType;
        if (mLockType >= 0)
            needRotate = false;
    }

    public void SetHeightOffset(float offset)
    {
        heightOffset = offset;
    }

    /// <summary>Follows a bone of the owner, or the owner itself when the bone is missing.</summary>
    public void ChangeView(XBActorCharacter owner, string boneName, bool bindToBone = false)
    {
        if (owner == null)
            return;
        Transform bone = string.IsNullOrEmpty(boneName) ? null : owner.FindBone(boneName);
        lookTarget = bone != null && bindToBone ? bone : owner.GetTransform;
        CameraMovement();
    }

    public void StartNPCTalk(Vector3 startPos, Vector3 endPos, Vector3 lookPos)
    {
        mInTalk = true;
        mTalkFrom = startPos;
        mTalkTo = endPos;
        mTalkLook = lookPos;
        mTalkTime = 0f;
        transform.position = startPos;
        transform.LookAt(lookPos);
    }

    public void EndNPCTalk(Vector3 endPos)
    {
        mInTalk = false;
        transform.position = endPos;
        CameraMovement();
    }

    /// <summary>Puts the camera on its orbit around the target now.</summary>
    public void CameraMovement()
    {
        if (lookTarget == null || mInTalk)
            return;
        Vector3 focus = lookTarget.position + Vector3.up * heightOffset;
        Quaternion rotation = Quaternion.Euler(y, x, 0f);
        transform.position = focus + rotation * new Vector3(0f, 0f, -normalDistance);
        transform.LookAt(focus);
    }

    void LateUpdate()
    {
        float deltaTime = Time.deltaTime;
        if (mInTalk)
        {
            mTalkTime += deltaTime;
            transform.position = Vector3.Lerp(mTalkFrom, mTalkTo, Mathf.Clamp01(mTalkTime / TALK_MOVE_TIME));
            transform.LookAt(mTalkLook);
            return;
        }
        if (lookTarget == null)
            return;

        if (needRotate)
        {
            float behind = lookTarget.rotation.eulerAngles.y;
            x = Mathf.MoveTowardsAngle(x, behind, mRotateSpeed * deltaTime);
            if (Mathf.Approximately(Mathf.DeltaAngle(x, behind), 0f))
                needRotate = false;
        }
        if (mTargetDistance > 0)
        {
            normalDistance = Mathf.MoveTowards(normalDistance, mTargetDistance, 5f * deltaTime);
            if (Mathf.Approximately(normalDistance, mTargetDistance))
                mTargetDistance = -1f;
        }
        CameraMovement();
    }
}
