/*
 * Baby actor: an XBActor built with XBActorType.Baby and no members of its own.
 */
using UnityEngine;

public class XBBaby : XBActor
{
    public XBBaby(string id)
        : base(XBActorType.Baby,id)
    {
    }

}
