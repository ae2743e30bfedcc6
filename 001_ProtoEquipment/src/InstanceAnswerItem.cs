/*
 * Is one answer row in a list: SetContentImpl fills the label and index from a
 * MarryAnswerIndexItem, and clicking the row raises the item event with that index. The owner
 * marks the row with the select, right, wrong and other-select setters. Refresh, also run by
 * OnAdd, hides every mark and clears OnItemEvent, so a reused row starts blank and must have its
 * handler attached again.
 */
using System;
using UnityEngine;

public class InstanceAnswerItem : ASUIItemBase
{
	private int mindex;

	private GameObject mSelectMask;

	private GameObject mRightIcon;

	private GameObject mErrorIcon;

	private GameObject mAnotherChoose;

	private UILabel mAnswerLable;

	private SUIButtonWidget mButton;

	private ProtoMarryAnswer.MarryAnswerIndexItem marryAnswerIndexItem;

	public int Index
	{
		get
		{
			return mindex;
		}
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		string text = name;
		switch (text)
		{
		case "select_mask":
			mSelectMask = widget.widgetGo;
			break;
		case "right_icon":
			mRightIcon = widget.widgetGo;
			break;
		case "error_icon":
			mErrorIcon = widget.widgetGo;
			break;
		case "OtherSelect":
			mAnotherChoose = widget.widgetGo;
			break;
		case "answer_label":
			mAnswerLable = (widget as SUILableWidget).lable;
			break;
		// The row's root widget carries the clone name given on instantiation; its click listener
		// is replaced, not added to.
		case "instance_answer_item(Clone)":
			mButton = (widget as SUIButtonWidget);
			UIEventListener.Get(widget.widgetGo).onClick = OnChoose;
			break;
		}
	}

	public override void SetContentImpl(object content)
	{
		marryAnswerIndexItem = (content as ProtoMarryAnswer.MarryAnswerIndexItem);
		_itemData = marryAnswerIndexItem;
		mAnswerLable.text = marryAnswerIndexItem.desc;
		mindex = marryAnswerIndexItem.index;
	}

	public void OnSelect()
	{
	}

	public void OnChoose(GameObject o)
	{
		// Sends the answer's own index from the content, not the row's position in the list.
		InvokeItemEvent(mindex);
	}

	public void SetSelect()
	{
		mSelectMask.SetActive(true);
	}

	public void SetCorret()
	{
		mRightIcon.SetActive(true);
	}

	public void SetWrong()
	{
		mErrorIcon.SetActive(true);
	}

	public void SetOhterSelect()
	{
		mAnotherChoose.SetActive(true);
	}

	public void Refresh()
	{
		// Dropping the handler here means the owner must subscribe again after each Refresh or
		// OnAdd.
		OnItemEvent = null;
		mSelectMask.SetActive(false);
		mRightIcon.SetActive(false);
		mErrorIcon.SetActive(false);
		mAnotherChoose.SetActive(false);
	}

	public override void OnAdd()
	{
		base.OnAdd();
		Refresh();
	}
}
