using System.Collections;
using LormeZa.Move;
using UnityEngine;

/// <summary>
/// One kind of move that a skill or a hit puts on a character from outside its move controller.
/// ExternalMoveManager starts it with its parameters, calls FrameUpdate each frame until IsDone,
/// and stops it; moveTrans is the transform it moves (the character, or only its view).
/// </summary>
public abstract class ACharacterExternalMoveControllerBase : MonoBehaviour
{
    public event SteinSimpleDele OnNeedPosSync;

    protected Transform moveTrans;

    /// <summary>The move has finished by itself.</summary>
    public abstract bool IsDone { get; }

    /// <summary>Whether the character may still walk while this move runs.</summary>
    public abstract bool CanMove { get; }

    public abstract void StartMove(Hashtable paramHashTable);

    public abstract void StopMove();

    public abstract void FrameUpdate(float deltaTime);

    public virtual void Start()
    {
        if (moveTrans == null)
            moveTrans = transform;
    }

    public void SetMoveTransform(Transform trans)
    {
        moveTrans = trans;
    }

    /// <summary>Asks the owner to tell the server its position once the move has placed it.</summary>
    protected void InvokeOnNeedPosSync()
    {
        if (OnNeedPosSync != null)
            OnNeedPosSync();
    }

    protected bool IsPosWalkable(Vector3 pos)
    {
        return MoveUtils.IsPosWalkable(pos);
    }

    protected Vector3 GetGroundPos(Vector3 pos)
    {
        return MoveUtils.RaycastPosition(pos, pos.y);
    }
}
