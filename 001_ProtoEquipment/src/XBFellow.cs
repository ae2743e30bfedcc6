/*
 * Fellow actor: an XBActor built with XBActorType.Fellow, adding nothing.
 */
using UnityEngine;
using ProtoCommon;

public class XBFellow : XBActor
{   
    public XBFellow(string id)
        : base(XBActorType.Fellow,id)
    { }
}
