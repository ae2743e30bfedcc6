/*
 * Shows a child career's name, description and two skills from a ChildCareerDetailItem passed to
 * OnStart. It can also render a 3D role preview into the Role texture through UIRenderTextureMngr.
 * The preview unit is created once and reused. OnStop removes it from the manager and clears the
 * field, so the next load builds a new one.
 */
using ProtoChild;
using UnityEngine;

public class BabySkillsPopUI : ASteinUIBase
{

    UILabel m_miaoshu;
    UILabel m_Name;
    GameObject m_jineng;
    GameObject mGiveExpRole;
    UITexture modelTexture;
    UIRenderPreviewModel txChar;
    GameObject m_Close;


    ChildCareerDetailItem chls;


	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
            {
                case "jineng":
                    m_jineng = widget.widgetGo;

                    break;
                case "Name":
                    m_Name = widget.widgetGo.GetComponent<UILabel>();
                    break;
                case "miaoshu":
                    m_miaoshu = widget.widgetGo.GetComponent<UILabel>();
                    break;
                case "Role":
                    mGiveExpRole = widget.widgetGo;
                    modelTexture = widget.widgetGo.GetComponent<UITexture>();
                    break;
                case "Close (1)":
                    m_Close = widget.widgetGo;
                    UIEventListener.Get(widget.widgetGo).onClick = OnClickClose;
                    break;
            }
	}

	public override void OnOpenBegin()
	{
	}
    public override void OnStart(object param = null)
    {
        chls = param as ChildCareerDetailItem;
        SetSkllsCount();
    }
    public override void OnStop(object param = null)
    {
        if (txChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }
    }

    void SetSkllsCount()
    {
        m_Name.text = chls.name;
        m_miaoshu.text = chls.info;
        // Exactly two skill slots are filled, so m_jineng needs children named 0 and 1 and
        // skillItems needs at least two entries; any further skills are not shown.
        for (int i = 0; i < 2; i++)
        {
            GameObject good = m_jineng.transform.Find(i.ToString()).gameObject;
            UIIcon icon = good.transform.Find("icon").GetComponent<UIIcon>();
            UILabel name = good.transform.Find("jiname").GetComponent<UILabel>();
            name.text = chls.skillItems[i].skillName;
            icon.IconID = chls.skillItems[i].skillIcon; ;
            UIEventListener.Get(good).onClick = OnSkllsClick;
        }
    }

    void OnSkllsClick(GameObject go)
    {

    }
   
    #region 3D

    void Load3DCharacter()
    {
        SpriteProtoData sdp = SpriteProtoData.CreateRoleProtoData(false);

        // On the first load the unit is created, bound to the texture and posed. Later loads only
        // swap the model's look through ChangeView and keep the pose and camera setup.
        if (txChar == null)
        {
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(sdp);
            txChar.Enable();
            modelTexture.mainTexture = txChar.texture;

            txChar.model.PlayerGiveExp(true, true);
            // The render texture unit is looked up by the preview unit's name so that its camera
            // can be changed below.
            RenderTextureUnit rt = RenderTextureMngr.Instance().Get(txChar.Name);
            // 减掉半身身高
            txChar.model.transform.position -= new Vector3(-0, 0, 46.6f);

            // Tilts the model 2 degrees on X and turns it 178 degrees on Y; the camera is then
            // switched to perspective with a 45 degree field of view.
            txChar.model.transform.localEulerAngles = new Vector3(2, 178, 0);
            rt.camera.orthographic = false;
            rt.camera.fieldOfView = 45;

        }
        else
        {
            txChar.model.ChangeView(sdp.bipResName, sdp.bodypartDic);
        }

    }
    #endregion
    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public void OnClickClose(GameObject go)
    {
        SelfClose();
    }

}
