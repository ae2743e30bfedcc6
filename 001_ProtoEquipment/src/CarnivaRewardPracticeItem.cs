/*
 * A title button in the practice reward list. It shows the title text, shows a red point when hint
 * is set, and shows a selection highlight. Clicking it asks the carnival module (call 12) to
 * select its itemId.
 */
using ProtoMarket;
using UnityEngine;

public class CarnivaRewardPracticeItem : ASUIItemBase
{
	private UILabel mTitleStr;

	private GameObject mRadPoint;

	private GameObject mSelectBtn;

	private UISprite bg;

	public ProtoMarket.PracticeTitleItem mReach;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		if (widget != null && !(widget.widgetGo == null))
		{
			base.OnPostWidgetAssemble(widget);
			switch (((UnityEngine.Object)(object)widget.widgetGo).name)
			{
			case "TitleStr":
				mTitleStr = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "RadPoint":
				mRadPoint = widget.widgetGo;
				break;
			case "SelectBtn":
				mSelectBtn = widget.widgetGo;
				break;
			case "Btn":
				bg = widget.widgetGo.GetComponent<UISprite>();
				break;
			}
		}
	}

	public override void SetContentImpl(object content)
	{
		mReach = content as ProtoMarket.PracticeTitleItem;
		mTitleStr.text = mReach.title;
		if (mReach.hint)
		{
			mRadPoint.SetActive(true);
		}
		else
		{
			mRadPoint.SetActive(false);
		}
	}

	public void OnClickSelect()
	{
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCarnival.MODULE_ID, 12, mReach.itemId);
	}

	/// <summary>
	/// 0 hides the selection highlight; any other value shows it.
	/// </summary>
	public void SetBtn(int isSelect)
	{
		if (isSelect == 0)
		{
			mSelectBtn.SetActive(false);
		}
		else
		{
			mSelectBtn.SetActive(true);
		}
	}

	/// <summary>
	/// Applies hint to the red point again after the owning UI changes mReach.hint.
	/// </summary>
	public void RefreshView()
	{
		if (mReach.hint)
		{
			mRadPoint.SetActive(true);
		}
		else
		{
			mRadPoint.SetActive(false);
		}
	}
}
