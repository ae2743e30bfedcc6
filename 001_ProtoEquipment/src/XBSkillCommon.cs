/*
 * Holds a shared global cooldown time constant, which is zero.
 */
using Albenor.Commons.Network;
using LormeZa.Move;
using UnityEngine;

public class XBSkillCommon
{
    public const float GLOBLE_COOL_DOWN_TIME = 0f;
}
