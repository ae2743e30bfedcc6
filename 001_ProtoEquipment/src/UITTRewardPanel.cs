/*
 * Shows the lottery reward table from a C0938 response. OnStart stores the message, and the Grid
 * and Item template are bound by name. OnOpenBegin then rebuilds the grid with one
 * UITTRewardRankItem per rewardList entry.
 */
using UnityEngine;

public class UITTRewardPanel : ASteinUIBase
{
    private UIGrid mGrid;
	private GameObject mItem;
	
	public ProtoLottery.C0938_LotteryRewardRespMessage Data{
		get;
		set;
	}

	public override void OnStart(object param = null)
    {
		this.Data = param as  ProtoLottery.C0938_LotteryRewardRespMessage;
    }
	
	public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        switch (widget.widgetGo.name)
        {
			case "Grid":
			    mGrid = widget.widgetGo.GetComponent<UIGrid>();
                break;
            case "Item":
			    mItem = widget.widgetGo;
			    break;
            case "CloseButton":
                UIEventListener.Get(widget.widgetGo).onClick = Close_Btn_Click;
                break;
        }
    }
	
	public override void OnOpenBegin()
    {
        Init();
    }
	
    public void Init()
    {
        // Old rows are destroyed first so reopening does not stack duplicates; with no Data the
        // grid is left empty.
        mGrid.transform.DestroyChildren();
		if(this.Data != null){
			for(int i = 0;i<this.Data.rewardList.Count;i++){
				GameObject go = NGUITools.AddChild(mGrid.gameObject,mItem);
				// Each clone is activated explicitly, whatever the template's own active state.
				go.SetActive(true);
				UITTRewardRankItem item = go.EnsureComponent<UITTRewardRankItem>();
                item.AutoAssembleUI(false);
				item.SetContentImpl(this.Data.rewardList[i]);
			}
			// Asks the UIGrid to lay out the new children on its next update.
			mGrid.repositionNow = true;
		}
    }
	
    void Close_Btn_Click(GameObject go)
    {

    }

    public override void OnStop(object param = null)
    {

    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }
}
