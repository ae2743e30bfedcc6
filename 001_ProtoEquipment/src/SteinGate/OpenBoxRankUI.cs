/*
 * Shows the chest ranking from a C4015 response. Each item becomes an OpenBoxRankItem row in the
 * container, and the player's own rank goes in a separate label. The row prefab is set when the
 * container widget is assembled, and the close button closes the panel.
 */
using UnityEngine;
using ProtoCommon;
using ProtoActivity;
using Albenor.Commons.Network;

namespace SteinGate
{
    public class OpenBoxRankUI : ASteinUIBase
    {
        UILabel mMyRank;
        ContainerWidget mContainer;
        public override void OnStart(object param = null)
        {
            C4015_ActivityChestV2RankRespMessage Msg = param as C4015_ActivityChestV2RankRespMessage;
            mContainer.SetContents(Msg.item.ToArray());

            // A selfRank of 0 or less shows string 53013 in place of a number.
            mMyRank.text = Msg.selfRank > 0 ? Msg.selfRank.ToString() : ManualLangCommon.GetString(53013);
            

        }

        public override void OnOpenBegin()
        {

        }

        public override void OnOpenComplete()
        {
            base.OnOpenComplete();
        }

        public override void OnPostWidgetAssemble(WidgetBase widget)
        {
            base.OnPostWidgetAssemble(widget);
            switch (widget.widgetGo.name)
            {
                case "ContantContainer":
                    mContainer = widget as ContainerWidget;
                    // The prefab is attached as soon as the container widget is found, so rows can
                    // be built when OnStart fills it.
                    var item = SteinGeneralUtils.EnsureComponent<OpenBoxRankItem>(Module.LoadGameObject("OpenBoxRankItem"));
                    mContainer.SetPrefab(item);
                    break;
                case "CloseButton":
                    UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o) { SelfClose(null); };
                    break;
                case "myRank":
                    mMyRank = widget.widgetGo.GetComponent<UILabel>();
                    break;
            }
        }

        protected override void ManualAssembleUI()
        {
            base.ManualAssembleUI();
        }

        public override string DefaultLayer
        {
            get { return "under_main"; }
        }

        public override string Displayer
        {
            get { return "Main"; }
        }

        public override void OnStop(object param = null)
        {
            base.OnStop(param);
        }



    }
}
