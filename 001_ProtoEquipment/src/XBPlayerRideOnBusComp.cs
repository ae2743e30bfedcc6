/*
 * Pins a passenger's view to a seat transform on a driver's character. SetBusInfo with a nonzero
 * driver id subscribes to character add and remove events, attaches the driver now if it is
 * present, and otherwise waits for HandleOnCharacterAdd; driver id 0 detaches and disables the
 * component. While attached, the view copies the seat's position and rotation whenever the
 * driver's transform changes. Update repeats this once per frame when no change event fired that
 * frame.
 */
using Ionic.Zip;
using System;
using UnityEngine;

public class XBPlayerRideOnBusComp : MonoBehaviour
{
    private string mDriverID;
    private int mBusPos;
    private bool mRole;
    private XBPlayerCharacter mDriver;
    private int mFrameTick;

    public void SetBusInfo(int driverId, int busPos, bool bRole)
    {
        // Kept as text so it can be compared with ActorModel.RoleId strings in the add and remove
        // handlers.
        mDriverID = driverId.ToString();
        mBusPos = busPos;
        mRole = bRole;

        if (driverId != 0)
        {
            // Unsubscribing before subscribing stops repeated SetBusInfo calls from registering
            // the handlers twice.
            SteinCharacterManager.GetInstance().OnCharacterAdd -= HandleOnCharacterAdd;
            SteinCharacterManager.GetInstance().OnCharacterRemove -= HandleOnCharacterRemove;
            SteinCharacterManager.GetInstance().OnCharacterAdd += HandleOnCharacterAdd;
            SteinCharacterManager.GetInstance().OnCharacterRemove += HandleOnCharacterRemove;

            enabled = true;

            // The local role is matched by its RoleId directly. Other drivers are looked up as
            // players and may be null if not yet loaded, in which case HandleOnCharacterAdd
            // attaches them later.
            if (driverId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId))
            {
                AddDriver(RoleCharacter.GetInstance());
            }
            else
            {
                XBPlayerCharacter pPlayer = XBCharacterManager.GetInstance().FindCharacter(XBActorType.Player, this.mDriverID) as XBPlayerCharacter;
                AddDriver(pPlayer);
            }
        }
        else
        {
            RemoveDriver();
            SteinCharacterManager.GetInstance().OnCharacterAdd -= HandleOnCharacterAdd;
            SteinCharacterManager.GetInstance().OnCharacterRemove -= HandleOnCharacterRemove;
            enabled = false;
        }
    }
    void OnDestroy()
    {
        RemoveDriver();
        SteinCharacterManager.GetInstance().OnCharacterAdd -= HandleOnCharacterAdd;
        SteinCharacterManager.GetInstance().OnCharacterRemove -= HandleOnCharacterRemove;
    }
    private void HandleOnCharacterAdd(ASteinCharacterBase character)
    {
        if (character != null)
        {
            // Only characters whose type is Role or Player are matched against the driver id.
            if (character.CharacterType == (int)XBActorType.Role || character.CharacterType == (int)XBActorType.Player)
            {
                XBPlayerCharacter pPlayer = character as XBPlayerCharacter;
                if (pPlayer.ActorModel != null && pPlayer.ActorModel.RoleId.Equals(mDriverID))
                {
                    AddDriver(pPlayer);
                }
            }
        }
    }
    private void HandleOnCharacterRemove(ASteinCharacterBase character)
    {
        if (character != null)
        {
            if (character.CharacterType == (int)XBActorType.Role || character.CharacterType == (int)XBActorType.Player)
            {
                XBPlayerCharacter pPlayer = character as XBPlayerCharacter;
                if (pPlayer.ActorModel != null && pPlayer.ActorModel.RoleId.Equals(mDriverID))
                {
                    RemoveDriver();
                }
            }
        }
    }

    private void AddDriver(XBPlayerCharacter pNewDriver)
    {
        // The previous driver is detached so its position events no longer move this passenger.
        if (mDriver != null && mDriver.ActorModel != null)
        {
            RemoveDriver();
        }

        mDriver = pNewDriver;
        if (mDriver != null)
        {
            if (mDriver.MoveController != null)
            {
                mDriver.MoveController.OnTransfomePosChange -= OnDriverMove;
                mDriver.MoveController.OnTransfomePosChange += OnDriverMove;
            }
            // Snaps to the seat at once instead of waiting for the driver's next move.
            OnDriverMove();
        }
    }

    private void RemoveDriver()
    {
        if (mDriver != null)
        {
            if (mDriver.MoveController != null)
            {
                mDriver.MoveController.OnTransfomePosChange -= OnDriverMove;
            }
            mDriver = null;
        }
    }

    void OnDisable()
    {
        RemoveDriver();
    }

    private void OnDriverMove()
    {
        // Recording the frame lets Update skip its own snap on frames where the driver has already
        // moved this passenger.
        mFrameTick = Time.frameCount;

        if (mDriver != null && mDriver.CharacterView != null)
        {
            Transform pTrans = mDriver.CharacterView.GetPassengerPos(mBusPos);
            if (pTrans != null)
            {
                transform.position = pTrans.position;
                transform.rotation = pTrans.rotation;

                // For the local role, the camera is moved along with the passenger.
                if (mRole)
                {
                    SteinSceneCamManager.GetInstance().RoleCamera.CameraMovement();
                }
            }
        }
    }

    void Update()
    {
        if (mFrameTick != Time.frameCount)
        {
            OnDriverMove();
        }
    }
}
