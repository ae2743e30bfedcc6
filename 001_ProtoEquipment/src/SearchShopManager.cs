/*
 * Single shared store for explore state: a queue of partner ids to activate and one pending
 * explore result. DoActiveFellowRequest takes the first queued id and sends request 731 for it,
 * returning whether anything was sent. DoShowExploreResult hands the pending result to the gift
 * box manager once. ClientExploreOptionItem pairs one option with its cost goods for the button
 * items.
 */
using System.Collections.Generic;
using ProtoGoodsCommon;

public class ClientExploreOptionItem
{
    public ProtoExplore.ExploreOptionItem optionItem;
    public GoodsBaseNumItem ticketGoods;
}

public class SearchShopManager
{
    static SearchShopManager minstance;

    List<int> mActivePartner = new List<int>();

    TokenAndGoodsItem exploreResultItem;

    public static SearchShopManager GetInstance()
    {
        if (minstance == null)
        {
            minstance = new SearchShopManager();
        }
        return minstance;
    }

    public void SetPartnerList(List<int> list)
    {
        // The old list is cleared and the caller's list is stored by reference, so consuming ids
        // shrinks the caller's list too. Passing in the list already stored empties it.
        if (mActivePartner != null)
        {
            mActivePartner.Clear();
        }
        mActivePartner = list;
    }

    int GetActivePartnerID()
    {
        // Takes ids first in, first out. Example: [5, 9] returns 5 and leaves [9]. A null or empty
        // list returns -1.
        int value = -1;
        if (mActivePartner != null && mActivePartner.Count > 0)
        {
            value = mActivePartner[0];
            mActivePartner.RemoveAt(0);
        }
        return value;
    }

    public void SetExploreResult(TokenAndGoodsItem item)
    {
        exploreResultItem = item;
    }

    public bool DoActiveFellowRequest()
    {
        bool isHave = false;
        int pid = GetActivePartnerID();
        if (pid != -1)
        {
            ProtoPartner.C0731_PartnerActiveReqMessage cmsg = new ProtoPartner.C0731_PartnerActiveReqMessage();
            cmsg.partnerId = pid;
            var mRpcNotification = GameServerHelper.GetInstance().GetMessage(731);
            mRpcNotification.SetData(cmsg);
            GameServerHelper.GetInstance().SendMessage(mRpcNotification);
            isHave = true;
        }
        return isHave;
    }

    public void DoShowExploreResult()
    {
        if (exploreResultItem != null)
        {
            OPenGiftBoxManager.GetInstance().AddItemList(exploreResultItem);
            // Cleared after the hand-off, so a second call does nothing until SetExploreResult
            // runs again.
            exploreResultItem = null;
        }
    }
}
