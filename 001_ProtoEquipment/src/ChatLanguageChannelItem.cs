/*
 * List entry for one chat language channel. While its widgets are assembled it binds the
 * "Language" label and the sibling "selected_bg" object, and it raises item event 0 when "Btn" is
 * clicked. Its highlight shows only while its id equals the language channel that ChatSystemMainUI
 * currently shows.
 */
using UnityEngine;

public class ChatLanguageChannelItem : ASUIItemBase
{
	private UILabel mLanguageName;

	private GameObject mSelect;

	public ChatLanguageChannelItem()
	{
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		if (name != null)
		{
			if (!(name == "Language"))
			{
				if (name == "Btn")
				{
					UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
					{
						base.InvokeItemEvent(0);
					};
				}
			}
			else
			{
				this.mLanguageName = widget.widgetGo.GetComponent<UILabel>();
				this.mSelect = widget.widgetGo.transform.parent.Find("selected_bg").gameObject;
			}
		}
	}

	public override void SetContentImpl(object content)
	{
		this.mLanguageName.text = content as string;
		// The highlight is recomputed on each content set, so refreshing the list moves it to
		// whichever channel is current.
		this.mSelect.SetActive(this.id == ChatSystemMainUI.mShowLanguageChannle);
	}
}
