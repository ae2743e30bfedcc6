/*
 * One row of the wedding party list. SetData fills child sprites and labels, found by name, from a
 * MarryPartyItem and wires the button to onEnter, which WeddingPartyList sets to send the enter
 * request.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoMarry;

public class WeddingPartyItem : MonoBehaviour
{

    public delegate void OnEnterHandler(MarryPartyItem item);
    public OnEnterHandler onEnter;

    /// <summary>
    /// Background sprite per WeddingType. A partyType outside these three makes the indexer in
    /// SetData throw KeyNotFoundException.
    /// </summary>
    public Dictionary<WeddingType, string> bgDic = new Dictionary<WeddingType, string>() 
    { 
        {WeddingType.Low,"hunyan_wx2"}, 
        {WeddingType.Highter,  "hunyan_xq2"} ,
        {WeddingType.Luxury, "hunyan_hh2"}
    };

    private MarryPartyItem data;
    public void SetData(MarryPartyItem data)
    {
        this.data = data;
        transform.Find("Sprite").GetComponent<UISprite>().spriteName = bgDic[(WeddingType)data.partyType];
        transform.Find("Label02").GetComponent<UILabel>().text = data.boyName;
        transform.Find("Label03").GetComponent<UILabel>().text = data.girlName;
        transform.Find("Label04").GetComponent<UILabel>().text = data.maxCount.ToString();
        transform.Find("Label05").GetComponent<UILabel>().text = data.time;
        transform.Find("Label06").GetComponent<UILabel>().text = data.currCount.ToString();

        // onClick is assigned rather than added, so calling SetData again replaces the handler
        // instead of stacking it.
        UIEventListener.Get(transform.Find("Button").gameObject).onClick = OnEnterBtn_Click;


    }

    void OnEnterBtn_Click(GameObject go)
    {
        // With no handler set, a click does nothing.
        if (onEnter != null)
        {
            onEnter(data);
        }
    }
 
}
