/*
 * Shows an equipped item next to a preview of a bag item that has the equipped item's precision,
 * strength, gems and the message's polish and score copied onto it. OnStart keeps the notify
 * message passed as the open parameter, and OnOpenComplete builds both cells from it and fills the
 * container. Click_YES sends request 501 with inheritStatus 1 and closes the UI. Closing any other
 * way, including Click_NO, makes OnStop send the same request with inheritStatus 2. The mIsYes
 * flag keeps a confirmed close from sending a second request.
 */
using System.Collections.Generic;
using UnityEngine;
using Albenor.Commons.Network;

public class EquipmentInheritUI : ASteinUIBase
{
  private ContainerWidget mEquipCompareContainer;
  /// <summary>
  /// Set in OnStart. OnOpenComplete and both send paths dereference it, so the UI must be opened
  /// with this message type as its parameter.
  /// </summary>
  ProtoEquipment.C0549_EquipmentInheritNotifyMessage notify;
  ItemCell mBodycell;
  ItemCell mBagcell;
  /// <summary>
  /// Set true only by Click_YES just before closing, which makes OnStop return without sending.
  /// </summary>
  bool mIsYes;

  public EquipmentInheritUI()
  {

  }
  public override void OnPostWidgetAssemble(WidgetBase widget)
  {
    base.OnPostWidgetAssemble(widget);
    switch (widget.widgetGo.name)
    {
      case "inheritance_container":
        mEquipCompareContainer = widget as ContainerWidget;
        break;
    }
  }
  protected override void ManualAssembleUI()
  {
    base.ManualAssembleUI();
    // mEquipCompareContainer comes from the widget named inheritance_container; if no such widget
    // was assembled it is null here.
    EquipmentInheritItem item = SteinGeneralUtils.EnsureComponent<EquipmentInheritItem>(Module.LoadGameObject("EquipmentInheritance_item"));
    item._moduleId = _module.ModuleID;
    mEquipCompareContainer.SetPrefab(item);
  }

  public override void OnStart(object param = null)
  {
    notify = param as ProtoEquipment.C0549_EquipmentInheritNotifyMessage;
  }
  public override void OnOpenBegin()
  {

  }
  public override void OnOpenComplete()
  {
    base.OnOpenComplete();

    mBodycell = RoleCharacter.GetInstance().RolePlayer.equipmentmanager.GetCellByInstanceId(notify.bodyGoodsInstanceId);
    var bagcell = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemCellById(notify.bagGoodsInstanceId);

    // The preview is a fresh ItemCell with a new data object built from the bag item's type and
    // base data. The inherited values below are written to this new object, not to bagcell.data.
    mBagcell = new ItemCell();
    ItemDataBase itembase = ItemDataBase.CreateGoodsDataByType(bagcell.data.type);
    itembase.Init(bagcell.data.BaseData);
    mBagcell.SetData(itembase);

    // set cell data
    var body_equipment = mBodycell.data as EquipmentData;
    // Both casts require equipment data; for any other item type they yield null and the
    // assignments below throw.
    var bag_equipment = mBagcell.data as EquipmentData;
    bag_equipment.precisionLevel = body_equipment.precisionLevel;
    bag_equipment.precisionRate = body_equipment.precisionRate;
    // The battle score comes from the message, while precision and strength level are taken from
    // the equipped item.
    bag_equipment.score = notify.bagGoodsBattleScore;
    bag_equipment.curStrengthLevel = body_equipment.curStrengthLevel;
    // Clearing first drops the bag item's own strength entries, and it also keeps Add from
    // throwing on a key that already exists.
    bag_equipment.strengthPropertyDic.Clear();
    foreach(var item in body_equipment.strengthPropertyDic)
    {
      bag_equipment.strengthPropertyDic.Add(item.Key,item.Value);
    }  
    bag_equipment.SetAdditionProperty(notify.polishItems);
    bag_equipment.gemList.Clear();
    bag_equipment.gemList.AddRange(body_equipment.gemList);

    // The equipped item always goes first and the preview second.
    mEquipCompareContainer.container.Clear();
    mEquipCompareContainer.container.AddItem(mBodycell);
    mEquipCompareContainer.container.AddItem(mBagcell);
    mEquipCompareContainer.container.Reposition();
  }
  public override void OnStop(object param = null)
  {
    if(mIsYes)
    {
      return;
    }
    ProtoGoods.C0501_GoodsDoffWearEquipReqMessage notify = new ProtoGoods.C0501_GoodsDoffWearEquipReqMessage();
    // Status 2 marks the declined inheritance. Click_YES sends status 1 with the same instance id
    // and type 0.
    notify.inheritStatus = 2;
    notify.goodsInstanceId = this.notify.bagGoodsInstanceId;
    notify.type = 0;

    Notification msg = GameServerHelper.GetInstance().GetMessage(501);
    msg.SetData<ProtoGoods.C0501_GoodsDoffWearEquipReqMessage>(notify);
    GameServerHelper.GetInstance().SendMessage(msg);
  }
  public override string DefaultLayer
  {
    get
    {
      return "main";
    }
  }
  public override string Displayer
  {
    get
    {
      return "Main";
    }
  }
  public void Click_YES()
  {

    ProtoGoods.C0501_GoodsDoffWearEquipReqMessage notify = new ProtoGoods.C0501_GoodsDoffWearEquipReqMessage();
    notify.inheritStatus = 1;
    notify.goodsInstanceId = this.notify.bagGoodsInstanceId;
    notify.type = 0;

    Notification msg = GameServerHelper.GetInstance().GetMessage(501);
    msg.SetData<ProtoGoods.C0501_GoodsDoffWearEquipReqMessage>(notify);
    GameServerHelper.GetInstance().SendMessage(msg);
    mIsYes = true;
    this.SelfClose(null);
  }
  public void Click_NO()
  {
    mIsYes = false;
    this.SelfClose(null);
  }
}
