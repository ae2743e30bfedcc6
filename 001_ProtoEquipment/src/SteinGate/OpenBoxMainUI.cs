/*
 * Shows a full-screen chest panel from a C0497 notify, with a title sprite, info text, a reward
 * grid of BoxRewardTemplate rows and a 3D model rendered into a texture. OnStart hides the general
 * UI and the chat main screen; OnStop shows both again and ends the box particle effect.
 * OnCloseComplete clears the grid and removes the render unit from UIRenderTextureMngr, so the
 * next open builds a new one. The go button either sends the player to a point given in the notify
 * or asks the server to enter the activity.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoCommon;
using ProtoActivity;
using Albenor.Commons.Network;

namespace SteinGate
{
    public class OpenBoxMainUI : ASteinUIBase
    {
        UILabel info;
        UISprite tittle;
        GameObject boxSprite;
        GameObject boxBackSprite;
        ContainerWidget mGrid;
        int actID;
        UITexture modelTexture;
        UIRenderPreviewModel txChar;
        private ParticleEffectProxy mEffect;

        /// <summary>
        /// Kept from OnStart so OnGoClick can read point and activityId later.
        /// </summary>
        C0497_ActivityChestPanelNotifyMessage notify;
        public override void OnStart(object param = null)
        {
            notify = param as C0497_ActivityChestPanelNotifyMessage;
            actID = notify.activityId;
            tittle.spriteName = notify.fontResId;
            info.text = notify.info;
            // Clearing before SetContents drops rows left over from an earlier notify.
            mGrid.container.Clear();
            mGrid.SetContents(notify.items.ToArray());
            mGrid.container.Reposition();
            Load3DCharacter();

            // Must stay paired with the two calls in OnStop, which restore both screens.
            CommonTools.ShowOrHideUI(false);
			SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineChatSystem.MODULE_ID, XBModuleDefine.DefineChatSystem.UI_MAIN, false);
        }

        public override void OnOpenBegin()
        {

        }

        public override void OnOpenComplete()
        {
            base.OnOpenComplete();

        }




        public override void OnCloseComplete()
        {
            base.OnCloseComplete();
            mGrid.container.Clear();
            // The null check lets the close finish even when no model was loaded.
            if (txChar != null)
            {
                UIRenderTextureMngr.Instance().RemoveUnit(txChar);
                // Nulling makes Load3DCharacter create a fresh unit next time instead of reusing
                // the removed one.
                txChar = null;
            }
        }

        public override void OnPostWidgetAssemble(WidgetBase widget)
        {
            base.OnPostWidgetAssemble(widget);
            switch (widget.widgetGo.name)
            {
                case "BoxSprite":
                    boxSprite= widget.widgetGo;
                  // The effect wraps the BoxSprite object and is stopped and released in OnStop.
                  mEffect = new ParticleEffectProxy(boxSprite);
                    break;
                case "BackEffect":
                    boxBackSprite = widget.widgetGo;
                    break;
                case "Info":
                    info = (widget as SUILableWidget).lable;
                    break;
                case "Tittle":
                    tittle = widget.widgetGo.GetComponent<UISprite>();
                    break;
                case "rewardGrid":
                    mGrid = widget as ContainerWidget;
                    break;
                case "modelTexture":
                    modelTexture = widget.widgetGo.GetComponent<UITexture>();
                    break;
            }
        }

        protected override void ManualAssembleUI()
        {
            base.ManualAssembleUI();
            var item = SteinGeneralUtils.EnsureComponent<BoxRewardTemplate>(Module.LoadGameObject("BoxRewardTemplate"));
            mGrid.SetPrefab(item);
        }

        public override string DefaultLayer
        {
            get { return "main"; }
        }

        public override string Displayer
        {
            get { return "Main"; }
        }

        public override UIAnimatorType OpenAnim
        {
            get { return UIAnimatorType.TANSILE; }
        }

        public override bool FullScreen
        {
            get { return true; }
        }

        public override void OnStop(object param = null)
        {
            CommonTools.ShowOrHideUI(true);
            SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineChatSystem.MODULE_ID, XBModuleDefine.DefineChatSystem.UI_MAIN, true);
            // Setting mEffect to null makes a repeated OnStop skip the effect.
            if (mEffect != null)
            {
                mEffect.Stop();
                mEffect.Terminate();
                mEffect = null;
            }
        }

        public void OnCloseClick()
        {
            SelfClose(null);
        }

        public void OnGoClick()
        {
            // A point in the notify takes priority. Its x and y become world x and z at height 0,
            // and navigation is flagged as going to that point's npc on its map.
            if (notify.point != null)
            {
                RoleCharacter.GetInstance().AutoGotoPos(new NavSession(new Vector3(notify.point.x, 0, notify.point.y), NavSession.NavFlag.Npc, notify.point.mapId, notify.point.npcId, 0,notify.point.shortcut));
                // Closes this panel and the chat main screen, then returns, so no enter request is
                // sent.
                SelfClose(null);
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID, XBModuleDefine.DefineChatSystem.UI_MAIN, null);
                return;
            }
            // Without a point, asks the server through message 4010 to enter the activity named in
            // this notify.
            C4010_ActivityFindEnterReqMessage mReq = new C4010_ActivityFindEnterReqMessage();
            mReq.activityId = notify.activityId;
            Notification noti = GameServerHelper.GetInstance().GetMessage(4010);
            noti.SetData(mReq);
            GameServerHelper.GetInstance().SendMessage(noti);
        }

        void Load3DCharacter()
        {
            // Fixed model and body part ids, so the preview does not depend on the notify.
            int modelid = 51195;
            List<RoleOutwardItem> outWards = new List<RoleOutwardItem>();
            RoleOutwardItem item = new RoleOutwardItem();
            item.id = 50195;
            item.partType = "Body";
            outWards.Add(item);
            SpriteProtoData spriteData = SpriteProtoData.Create(modelid.ToString(), outWards);

            // The first load creates the render unit and sets up its camera. Later loads only swap
            // the model's appearance and keep the earlier placement.
            if (txChar == null)
            {
                txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(spriteData);
                txChar.Enable();
                modelTexture.mainTexture = txChar.texture;
                RenderTextureUnit unit = RenderTextureMngr.Instance().Get(txChar.Name);
                // Subtracting this vector moves the model by (-0.05, +0.9, -47.8) from where the
                // unit placed it.
                txChar.model.transform.position = txChar.model.transform.position - new Vector3(0.05f, -0.9f, 47.80f);
                txChar.model.transform.localEulerAngles = new Vector3(-24.87f, -23.49f, 6.82f);
                // Switches the unit's camera to perspective with a 45 degree vertical field of
                // view.
                unit.camera.orthographic = false;
                unit.camera.fieldOfView = 45;
            }
            else
            {
                txChar.ChangeView(spriteData.bipResName,spriteData.bodypartDic);
            }
        }
    }

}
