/*
 * Implements a picture item the player can drag, rotate, scale and remove, showing its handles
 * only while it is selected. OnEnable finds the child objects by fixed names and wires the event
 * listeners. Dragging the icon moves the root, while rotating and scaling act on the
 * RotateAndScale child, so the handles under it turn and scale with the icon.
 */
using UnityEngine;

public class ShareAttachItem : MonoBehaviour
{
    public UISprite mIconObj;
    GameObject mRoateAndScaleObj;
    public GameObject mShowHideObj;
    GameObject mCloseObj;
    GameObject mRotateObj;
    GameObject mScaleObj;
    GameObject mAttachSpr;

    void OnEnable()
    {
        // The lookups run on every enable and expect RotateAndScale/Icon/ShowHide with Close,
        // Rotate and Scale children; a missing child throws here.
        mRoateAndScaleObj = transform.Find("RotateAndScale").gameObject;
        mIconObj = mRoateAndScaleObj.transform.Find("Icon").GetComponent<UISprite>();
        mShowHideObj = mIconObj.transform.Find("ShowHide").gameObject;
        mCloseObj = mShowHideObj.transform.Find("Close").gameObject;
        mRotateObj = mShowHideObj.transform.Find("Rotate").gameObject;
        mScaleObj = mShowHideObj.transform.Find("Scale").gameObject;
        mAttachSpr = gameObject;

        UIEventListener.Get(mIconObj.gameObject).onClick = OnBgClick;
        UIEventListener.Get(mIconObj.gameObject).onDrag = OnBgDrag;
        UIEventListener.Get(mCloseObj).onClick = OnCloseClick;
        UIEventListener.Get(mRotateObj.gameObject).onDrag = OnRotateDrag;
        UIEventListener.Get(mScaleObj.gameObject).onDrag = OnScaleDrag;
    }

    public void OnBgClick(GameObject pObj)
    {
        // Hides the handles of every active sibling, so each active sibling under the same parent
        // must carry ShareAttachItem.
        foreach (Transform item in gameObject.transform.parent)
        {
            if (item.gameObject.activeSelf)
            {
                item.GetComponent<ShareAttachItem>().mShowHideObj.SetActive(false);
            }
        }
        mShowHideObj.SetActive(true);
    }

    void OnBgDrag(GameObject pObj, Vector2 nDelta)
    {
        mAttachSpr.transform.localPosition += new Vector3(nDelta.x, nDelta.y, 0);
    }

    void OnCloseClick(GameObject pObj)
    {
        // Detaching first removes the item from its parent immediately, because Destroy only takes
        // effect at the end of the frame. The share screen UI is closed as well.
        gameObject.transform.parent = null;
        Destroy(gameObject);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineShare.MODULE_ID, XBModuleDefine.DefineShare.UI_SCREEN);
    }

    void OnRotateDrag(GameObject pObj, Vector2 nDelta)
    {
        // The handle's offset from the item, in the item's local space. The sign of its cross
        // product with the drag direction picks the turn direction, at 0.5 degrees per unit of
        // drag length.
        Vector3 curPos = mAttachSpr.transform.worldToLocalMatrix * (pObj.transform.position - mAttachSpr.transform.position);
        Vector2 newRotTar = new Vector2(curPos.x, curPos.y);
        Vector3 cross = Vector3.Cross(nDelta.normalized, newRotTar.normalized);
        Vector3 local = mRoateAndScaleObj.transform.localEulerAngles;
        if (cross.z < 0)
        {
            mRoateAndScaleObj.transform.localRotation = Quaternion.Euler(Vector3.forward * (local.z + nDelta.magnitude * 0.5f));
        }
        else
        {
            mRoateAndScaleObj.transform.localRotation = Quaternion.Euler(Vector3.forward * (local.z - nDelta.magnitude * 0.5f));
        }
    }

    void OnScaleDrag(GameObject pObj, Vector2 nDelta)
    {
        Vector3 curPos = mAttachSpr.transform.worldToLocalMatrix * (pObj.transform.position - mAttachSpr.transform.position);
        Vector2 newRotTar = new Vector2(curPos.x, curPos.y);
        // A drag within 90 degrees of the handle direction enlarges the item by dis * 0.003 per
        // step; any other drag shrinks it. For example, a drag of 100 scales 1.0 to 1.3. A step
        // that would exceed 4 or fall below 1 is skipped, not clamped.
        float angle = Vector2.Angle(nDelta.normalized, newRotTar.normalized);
        float dis = nDelta.magnitude;
        float curScale = mRoateAndScaleObj.transform.localScale.x;
        if (angle < 90)//远
        {
            float afterScale = curScale * (1 + dis * 0.003f);
            if (afterScale <= 4)
            {
                mRoateAndScaleObj.transform.localScale = Vector3.one * afterScale;
            }
        }
        else//近
        {
            float afterScale = curScale * (1 - dis * 0.003f);
            if (afterScale >= 1)
            {
                mRoateAndScaleObj.transform.localScale = Vector3.one * afterScale;
            }
        }
    }
}
