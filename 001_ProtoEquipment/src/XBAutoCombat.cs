/*
 * Defines the idle, approaching and attack states for auto combat.
 */
using UnityEngine;

public class XBAutoCombat
{
    public enum CombateState
    {
        Idle,
        Approching,
        Attack
    }
}
