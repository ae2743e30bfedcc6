/*
 * Plain data for an achievement tip: icon id, title and details, each a get/set property over a
 * private field.
 */
using UnityEngine;

public class AchievementItem
{
    private int iconid;
    private string title;
    private string details;

    public int Iconid
    {
        get { return iconid; }
        set { iconid = value; }
    }

    public string Title
    {
        get { return title; }
        set { title = value; }
    }

    public string Details
    {
        get { return details; }
        set { details = value; }
    }
}
