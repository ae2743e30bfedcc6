/*
 * Drives a main-layer screen that shows the player's role as a rotatable 3D model rendered into a
 * texture. During widget assembly the screen keeps the texture widget, adds a rotate component and
 * wires the shop button's click. Load3DCharacter needs both stored references: it creates or
 * re-skins a preview unit owned by the render-texture manager, puts that unit's texture on the
 * widget and points the rotate component at the model. OnCloseComplete hands the unit back to the
 * manager, so the next load starts from scratch.
 */
using UnityEngine;
public class ArmyRankLevelUpUI : ASteinUIBase {

    public override string DefaultLayer { get { return "main"; } }
    public override string Displayer { get { return "Main"; } }
    private UITexture modelTexture;
    private UIRenderPreviewModel txChar;
    private UI3DCharacterRotate characterRotate;
    private UILabel firstName;
    private UILabel secName;
    private UISprite firstIconSpt;
    private UISprite secIconSpt;
    private UIGrid attrGrid;
    private ContainerWidget conditionContainer;
    private ButtonWidget levelUpBtn;
    private ContainerWidget armyRankContainer;

    
    public override void OnStart(object param = null)
    {
        
    }
    public override void OnStop(object param = null)
    {
        
    }

    /// <summary>
    /// Removing the unit and clearing the field returns it to the render-texture manager; because
    /// Load3DCharacter tests this field for null, the next load after a close builds a new unit
    /// instead of re-skinning a released one.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        if (txChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }
    }
    public override void OnOpenBegin()
    {
        
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }
    
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Widgets are matched first by their assembled widget type and then by GameObject name, so
        // a name only takes effect under the type case it is listed in.
        switch (widget.data.type)
        {
            case SteinUIWidgetType.BUTTON:
                {
                    switch (widget.widgetGo.name)
                    {
                        case "shopBtn":
                            {
                                UIEventListener.Get(widget.widgetGo).onClick = ShopBtnOnClick;
                            }
                            break;
                        case "model_texture":
                            {
                                modelTexture = widget.widgetGo.GetComponent<UITexture>();
                            }
                            break;
                        case "Rolecharacter_rotate":
                            {
                                // The rotate component is added here rather than looked up, so it
                                // exists only once this widget has been assembled.
                                characterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                            }
                            break;
                        case "FirstItem":
                            {
                            }
                            break;
                        case "SecItem":
                            {
                            }
                            break;
                        case "AttrList":
                            {
                            }
                            break;
                        case "conditionList":
                            {
                            }
                            break;
                        case "levelUpBtn":
                            {
                            }
                            break;
                    }
                }
                break;
            case SteinUIWidgetType.LABLE:
                {
                    switch (widget.widgetGo.name)
                    {
                        case "NameLabel":
                            {
                            }
                            break;
                    }
                }
                break;
            case SteinUIWidgetType.CONTAINER:
                {
                    switch (widget.widgetGo.name)
                    {

                    }
                }
                break;
        }
    }

    private void ShopBtnOnClick(GameObject go)
    {
    }

    private void Load3DCharacter(int id)
    {
        // The preview uses the local role's appearance data, built again on every call.
        SpriteProtoData rolePlayerData = SpriteProtoData.CreateRoleProtoData(false);
        // The first call creates the render unit, binds its texture to the model texture widget,
        // plays idle and lowers the model by 0.2 units; later calls keep the unit and only swap
        // its skeleton resource and body parts.
        if (txChar == null)
        {
            this.txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(rolePlayerData);
            this.txChar.Enable();
            this.modelTexture.mainTexture = txChar.texture;
            this.txChar.model.AnimIdle();
            this.txChar.model.transform.position -= new Vector3(0f, 1f, 0f) * 0.2f;
        }
        else
        {
            this.txChar.model.ChangeView(rolePlayerData.bipResName, rolePlayerData.bodypartDic);
        }
        // Set on both paths so that dragging rotates whichever model is current.
        this.characterRotate.target = this.txChar.model.transform;
    }
    void SendGetActivityInfoMsg(int activityType)
    {
        
    }
}
