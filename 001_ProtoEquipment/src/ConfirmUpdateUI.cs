/*
 * Two-button dialog driven by a "type,data" string. Type 0 shows one localized message, and
 * Confirm opens data as a URL. Type 1 shows another message, and Confirm only closes the dialog.
 * Cancel closes the dialog and quits the application.
 */
using System;
using UnityEngine;
using Ionic.Zip;
using Msdk;

public class ConfirmUpdateUI : ASteinUIBase
{
	private string content;
	private UILabel contentLabel;
	private UIButton ConfirmButton;
	private UIButton CancelButton;
	private int curType;
	private string data;

	public override string DefaultLayer
	{
		get { return "main"; }
	}

	public override string Displayer
	{
		get { return "Main"; }
	}


	public override void OnStart(object param = null)
	{
		// For example, "1,abc" gives curType 1 and data "abc". Only the text between the first and
		// second comma becomes data, and a type other than 0 or 1 leaves the label unchanged.
		string[] par = param.ToString().Split(',');
		curType = int.Parse(par[0]);
		data = par[1];

		switch (curType)
		{
			case 0:
				contentLabel.text = ManualLangCommon.GetString(1000618);
				break;
			case 1:
				contentLabel.text = ManualLangCommon.GetString(1000619);
				break;
		}
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
			case "ContentLabel":
				contentLabel = widget.GetComponent<UILabel>();
                break;

			case "ConfirmButton":
				EventDelegate.Add(widget.GetComponent<UIButton>().onClick, OnConfirmBtn_Click);
				break;

			case "CancelButton":
				EventDelegate.Add(widget.GetComponent<UIButton>().onClick, OnCancelBtn_Click);
				break;
		}
	}

	void OnConfirmBtn_Click()
	{
		switch (curType)
		{
			case 0:
				Application.OpenURL(data);
				break;
			case 1:
				break;
		}
        SelfClose();
	}

	void OnCancelBtn_Click()
	{
		SelfClose();
        // Cancel quits the whole application, not just the dialog.
        Application.Quit();
	}
}
