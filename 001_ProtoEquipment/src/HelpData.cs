/*
 * Holds one help page's title, description, goods list and an optional button label and URL, and
 * is passed as the open parameter to the help screens. The second constructor takes the
 * description from a lottery-rule response and leaves the goods and button fields unset.
 */
using UnityEngine;
using System.Collections.Generic;
using Albenor;
 

public class HelpData
{

    private string title;
   
    private string des;

    private List <ItemCell> mGoodses;

    public string btnLabel;

    public string btnUrl;

    public HelpData()
    {
    }

    public HelpData(string title, ProtoLottery.C0937_LotteryRuleRespMessage data)
    {
        setTitle(title);
        setDes(data.ruleDesc);
    }
 

    public void setTitle(string title)
    {
        this.title = title;
    }

    public string getTitle()
    {
        return title;
    }

    public void setDes(string des)
    {
        this.des = des;
    }

    public string getDes()
    {
        return des;
    }

    public void setGoods(List<ItemCell> goods)
    {
        mGoodses = goods;
    }

    public List<ItemCell> getGoods()
    {
        return mGoodses;
    }
}
