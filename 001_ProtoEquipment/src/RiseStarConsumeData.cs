/*
 * Slot record holding a RoleIceceptItem (null when empty), its UseType and a gray flag.
 */
using UnityEngine;

public class RiseStarConsumeData
{
    public RoleIceceptItem IceceptItem;
    public UseType useType;
    public bool gray;
}
