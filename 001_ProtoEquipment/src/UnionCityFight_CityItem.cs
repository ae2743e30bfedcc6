/*
 * Drives one city on the city battle map. Init has to run before SetData or any click, because it
 * finds the child objects by name and wires the click handler. Once data is set, a click sends a
 * C1820 panel request carrying this city's id.
 */
using ProtoGuildBattle;
using UnityEngine;
using Albenor.Commons.Network;

public class UnionCityFight_CityItem : MonoBehaviour
{
    private UIIcon mIcon;
    private UISprite mSprite;
    private UILabel mCityName;
    private UILabel mUnionName;
    private GameObject mSelect;

    private GuildBattleCityItem mItem;

    private int mID;
    public int ID
    {
        get { return mID; }
    }

    public void Init()
    {
        mIcon = this.transform.Find("icon").GetComponent<UIIcon>();
        // The "icon" child holds both a UIIcon and a UISprite; SetData names the sprite after
        // iconId.
        mSprite = this.transform.Find("icon").GetComponent<UISprite>();
        mCityName = this.transform.Find("cityName").GetComponent<UILabel>();
        mUnionName = this.transform.Find("unionName").GetComponent<UILabel>();
        mSelect = this.transform.Find("select").gameObject;
        UIEventListener.Get(this.transform.Find("click").gameObject).onClick = Click;
    }

    private void Click(GameObject go)
    {
        // Clicks made before SetData do nothing.
        if (mItem != null)
        {
            C1820_GuildBattlePanelReqMessage msg = new C1820_GuildBattlePanelReqMessage();
            msg.selectedId = mItem.id;
            Notification data = GameServerHelper.GetInstance().GetMessage(1820);
            data.SetData<C1820_GuildBattlePanelReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(data);
        }
    }

    public void SetData(GuildBattleCityItem item)
    {
        mItem = item;
        mCityName.text = mItem.name;
        mUnionName.text = mItem.guildName;
        mSprite.spriteName = mItem.iconId.ToString();
        mID = item.id;
    }

    public void SetSelect(bool isSelect)
    {
        NGUITools.SetActive(mSelect, isSelect);
    }
}
