/*
 * Renders one entry of the make screen's drop-down list, which holds either a phase number or a
 * quality option. On click it flashes a focus highlight and then reports the choice to the outfit
 * process module. The content type decides both the label text and which module command Select
 * sends.
 */
using UnityEngine;
using ProtoEquipment;
using ProtoEquipmentMake;

public class MakePopupItem : ASUIItemBase {

    private GameObject mLine;
    private GameObject mFocus;
    private UILabel mText;

    private int mPhaseID;
    private QualityItem mQualityData;

    public override void OnPostWidgetAssemble(WidgetBase widget) {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name) {
            case "Text":
                mText = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Line":
                mLine = widget.widgetGo;
                break;
            case "Focus":
                mFocus = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content) {
        mFocus.SetActive(false);
        mQualityData = content as QualityItem;
        // Content is either a QualityItem or a boxed int phase; with any other type the int cast
        // throws.
        if (mQualityData == null) {
            mPhaseID = (int)content;
            // A localized format string is filled with the phase number.
            mText.text = string.Format(ManualLangCommon.GetString(850), mPhaseID);
        } else {
            mText.text = mQualityData.qualityName;
        }
    }

    public void OnClickSelect() {
        mFocus.SetActive(true);
        // Select runs 0.2 seconds later by name, so this string must stay equal to the method
        // name.
        Invoke("Select", 0.2f);
    }

    private void Select() {
        mFocus.SetActive(false);
        if (mQualityData == null) {
            // A phase goes out as MAKE_SET_PHASE and a quality as MAKE_SET_QUALITY; the module
            // hands either one to the make UI.
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.MAKE_SET_PHASE, mPhaseID);
        } else {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.MAKE_SET_QUALITY, mQualityData);
        }
    }
}
