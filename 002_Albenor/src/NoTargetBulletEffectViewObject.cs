/*
 * Flies a projectile effect from a source bone along z past the target, and reports contact with
 * capsule colliders. SetSource places the object at the start bone, and SetTarget levels its
 * rotation and finds the target bone. OnStartup builds the visual and picks a goal point 30 units
 * beyond the target in z. Each frame moves the object toward that point until the flight time
 * derived from the effect parameters runs out.
 */
using UnityEngine;
using System;

public class NoTargetBulletEffectViewObject : AbstractEffectViewObject
{
    public GameObject effectPrefab;
    public float speed;
    public Vector3 offsetPosition;
    public Quaternion direction;
    public string StartPos;
    public string TargetPos;

    public float maxStayTime;

    GameObject _effectObj;

    public override FXViewType effectType
    {
        get { return FXViewType.NoTargetBullet; }

    }

    public GameObject effectObj
    {
        get
        {
            return _effectObj;
        }
    }

    Transform _sourceTransform;
    Transform _targetTransform;
    Vector3 _targetPos;
    float currentStayTime = 0;
    bool isComplete = false;
    /// <summary>
    /// Holds the speed while paused.
    /// </summary>
    float speedBackup = 0;

    protected override void OnSpawned()
    {
        currentStayTime = 0;
        isComplete = false;
    }

    protected override void OnDespawned()
    {
        UnityEngine.Object.Destroy(_effectObj);
    }

    public override bool IsComplete
    {
        get { return isComplete; }
    }

    public override void FrameUpdate(float detlaTime)
    {
        // Nothing moves or counts until both the start bone and the target bone were found.
        if (_sourceTransform != null && _targetTransform != null)
        {
            UpdatePosition();
            currentStayTime += detlaTime;
            if (currentStayTime > maxStayTime)
            {
                isComplete = true;
            }
            // EndEvent fires on every frame after the time limit, as long as both transforms stay
            // set.
            if (isComplete) DispatchEvent(EffectViewEventType.EndEvent);
        }
    }

    void UpdatePosition()
    {
        if (transform != null && _targetTransform != null)
        {
            // Moves at speed units per second toward _targetPos, using Unity's frame delta rather
            // than the delta passed to FrameUpdate.
            Vector3 moveDirection = _targetPos - transform.position;
            moveDirection.Normalize();

            Vector3 targetPosition = transform.position + moveDirection * speed * Time.deltaTime;
            transform.position = targetPosition;
        }
    }

    public override void SetSource(ICreatureBip source)
    {
        _source = source;
        if (source != null)
        {
            _sourceTransform = _source.FindBone(StartPos);
            if (_sourceTransform != null)
            {
                transform.position = _sourceTransform.position;
            }
        }
    }

    public override void SetTarget(ICreatureBip target)
    {
        base.SetTarget(target);

        // Keeps only yaw, snapped to 0 or 180 degrees: a yaw of 120 becomes 180, and a yaw of 30
        // becomes 0.
        Vector3 euler = transform.localRotation.eulerAngles;
        euler.x = 0;
        euler.z = 0;

        if ((euler.y > 90f && euler.y < 270f) || (euler.y < -90f && euler.y > -270f))
        {
            euler.y = 180;
        }
        else
        {
            euler.y = 0;
        }
        transform.localRotation = Quaternion.Euler(euler);

        _target = target;
        if (target != null)
        {
            _targetTransform = _target.FindBone(TargetPos);
        }
        else
        {
            _targetTransform = null;
        }
    }

    protected override void OnStartup()
    {
        // A rigidbody without gravity lets this object receive trigger callbacks without falling.
        Rigidbody rigidbody = SteinGeneralUtils.EnsureComponent<Rigidbody>(this.gameObject);
        rigidbody.useGravity = false;

        // A destroyed effect compares equal to null in Unity, so after despawn a new copy is
        // instantiated instead of reactivated.
        if (_effectObj == null)
        {
            _effectObj = UnityEngine.Object.Instantiate(effectPrefab.gameObject, _sourceTransform.position + offsetPosition, direction);
        }
        else
        {
            _effectObj.SetActive(true);
        }
        _effectObj.transform.parent = transform;
        _effectObj.transform.localPosition = offsetPosition;
        _effectObj.transform.localRotation = direction;

        Renderer[] renders = _effectObj.GetComponentsInChildren<Renderer>();
        foreach (Renderer render in renders)
        {
            if (render != null)
            {
                render.gameObject.layer = 9;
            }
        }

        // The goal keeps the current x and y and takes a z 30 units past the target. From z 0, a
        // target at z 10 gives a goal z of 40, and a target at z -10 gives -40.
        _targetPos = transform.position;

        if (_targetTransform != null && _targetTransform.position.z > transform.position.z)
        {
            _targetPos.z = _targetTransform.position.z + 30;
        }
        else if (_targetTransform != null)
        {
            _targetPos.z = _targetTransform.position.z - 30;
        }

        ParticleSystem ps = _effectObj.GetComponent<ParticleSystem>();
        if (ps != null)
        {
            ps.Play();
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other is CapsuleCollider)
        {
            DispatchEvent(EffectViewEventType.GoThrough, other);
        }
    }

    public override void SetEffectParams(string[] effectParam)
    {
        speed = float.Parse(effectParam[0]);
        float maxDis = float.Parse(effectParam[2]);

        // Flight time is distance over speed, e.g. 20 / 10 = 2 seconds. A speed of 0 gives
        // infinity or NaN, so the limit is never reached.
        maxStayTime = maxDis / speed;
    }

    public override void Pause()
    {
        base.Pause();
        // Zeroing speed stops UpdatePosition while the particle system is paused.
        speedBackup = speed;
        speed = 0;
        ParticleSystem ps = _effectObj.GetComponent<ParticleSystem>();
        if (ps != null)
        {
            ps.Pause();
        }
    }

    public override void Resume()
    {
        base.Resume();
        speed = speedBackup;
        ParticleSystem ps = _effectObj.GetComponent<ParticleSystem>();
        if (ps != null)
        {
            ps.Play();
        }
    }
}
