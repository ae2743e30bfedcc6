/*
 * List item that shows one friend-zone message: the sender's name, a line built from the message
 * type, and the sender's head image. OnPostWidgetAssemble must capture the widgets by GameObject
 * name before SetContentImpl fills them, because SetContentImpl uses nameLabel, contentLabel,
 * roleIcon2 and protoGird directly. The head first shows the career icon; an AvatarComponent then
 * loads the sender's avatar asynchronously and covers the icon if the load succeeds. Between Start
 * and OnDestroy the item listens to ZoneEventListener.UpdateHeadEvent, so a newly uploaded head
 * for the same role replaces the avatar at once.
 */
using System;
using UnityEngine;
public class ZoneStateItem : ASUIItemBase
{
	private ProtoFriend.FriendZoneMessageItem ServerData;

	private AvatarComponent 	roleIcon;
	private UIIcon 				roleIcon2;
	private UILabel 			nameLabel;
	private UILabel 			contentLabel;
	private UILabel 			timeLabel;
	private GameObject			protoGird;


	void Start()
	{
		ZoneEventListener.UpdateHeadEvent+=OnUpdatePhoto;
	}

	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);
		switch(widget.widgetGo.name)
		{
		case ("icon2"):
			roleIcon2 = widget.GetComponent<UIIcon>();
			UIEventListener.Get(roleIcon2.gameObject).onClick = OnIcon_Click;
			roleIcon2.gameObject.SetActive(false);
			break;
		case ("nameLabel"):
			nameLabel = widget.GetComponent<UILabel> ();
			break;
		case ("contentLabel"):
			contentLabel = widget.GetComponent<UILabel> ();
			break;
		case ("timeLabel"):
			timeLabel = widget.GetComponent<UILabel> ();
			break;
		case ("Grid"):
			protoGird = widget.widgetGo;
			// The grid stays hidden unless the message is a Photo entry.
			protoGird.SetActive(false);
			break;
		default:
			break;
		}
	}

	private void OnIcon_Click(GameObject go)
	{
		PlayerOperationInfo.GetInstance().SetInfo( System.Convert.ToInt32(ServerData.roleId),ServerData.roleName,
			string.Empty,
			string.Empty,
			(int)EnumMainHeadOper.Check , 
			ServerData.type, 
			3146837, //操作无关的座驾ID
			UnityEngine.Vector3.zero, 
			null);   //操作无关的图片;
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID,22,true);
	}

	public void SetTime(string content)
	{
		if(timeLabel != null)
		{
			timeLabel.text = content;
		}
	}
	
	public override void SetContentImpl (object content)
	{
		ServerData = content as ProtoFriend.FriendZoneMessageItem;
		nameLabel.text = ServerData.roleName;
		string resultStr = string.Empty;
		// Types other than Signature, School and Photo leave the content line empty.
		switch ((EnumZoneState)ServerData.type)
		{
		case EnumZoneState.Signature:
			resultStr = string.Format("{0}{1}", ManualLangCommon.GetString(LanguageCommonIDDefine.ZONE_DETAIL_SIGNNATURE_HERE), ServerData.info);
			break;
			
		case EnumZoneState.School:
			resultStr = string.Format("{0}{1}", ManualLangCommon.GetString(LanguageCommonIDDefine.ZONE_DETAIL_SCHOOL_COMES_FROM), ServerData.info);
			break;
			
		case EnumZoneState.Photo:
			resultStr = ManualLangCommon.GetString(LanguageCommonIDDefine.ZONE_DETAIL_HERE_IS_HIS_PHOTO);
			protoGird.SetActive(true);
			break;
		}
		contentLabel.text = resultStr;


		// The avatar is created once per item, as a sibling of roleIcon2, and reused when the item
		// is filled again.
		if (roleIcon == null)
		{
			GameObject obj = UnityEngine.Resources.Load("UI/Mask/HeadContainer_circle") as UnityEngine.GameObject;
			roleIcon = NGUITools.AddChild(roleIcon2.transform.parent.gameObject, obj).GetComponent<AvatarComponent>();
		}
		UpdateHead ();

	}
	
	public void SetPictureData(Texture tex) 
	{
		if (protoGird != null)
		{
			protoGird.transform.Find("Sprite").gameObject.SetActive(true);
			protoGird.transform.Find("Sprite/Texture").GetComponent<UITexture>().mainTexture = tex;
		}
	}


	public void UpdateHead()
	{
		roleIcon2.gameObject.SetActive(true);
		CommonTools.SetCareerHead(roleIcon2,ServerData.roleCareer,ServerData.headIcon);
		roleIcon.DateSet(ServerData.roleId, (bool isSuccess) =>
		                 {
			if (isSuccess)
			{
				roleIcon2.gameObject.SetActive(false);
				roleIcon.gameObject.SetActive(true);
				// Placing the avatar one depth level above the icon draws it on top.
				roleIcon.SetSize(70,70).SetDepth(roleIcon2.GetComponent<UIWidget>().depth+1);
			}else
			{
				roleIcon.gameObject.SetActive(false);
			}	
		});
	}
	
	private void OnUpdatePhoto(UpLoadInfo info, Texture texture)
	{
			// Only the first uploaded entry is matched, comparing its numeric roleId as text with
			// this item's roleId.
			if (info.data[0].roleId.ToString() == ServerData.roleId)
			{
				roleIcon2.gameObject.SetActive(false);
				roleIcon.gameObject.SetActive(true);
				roleIcon.SetSize(90,90).SetDepth(roleIcon2.GetComponent<UIWidget>().depth+1);
				roleIcon.SetTexture(texture);
			}
	}

	public void OnDestroy()
	{
		ZoneEventListener.UpdateHeadEvent-=OnUpdatePhoto;
		roleIcon.BreakCallBack();
	}
}
