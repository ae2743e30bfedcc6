/*
 * Data holder pairing a display name with two integer UI values.
 */
using System;
using UnityEngine;

public class AwardToggleItemVo
{
    public String Name { get; set; }

    public int UI_Type { get; set; }

    public int UI_Ids { get; set; }

}
