/*
 * Mutable settings an alert dialog reads: type, title and text, an optional payload, up to three
 * labelled buttons with callbacks, mask and content-click handling, consume info, a tips flag and
 * a display duration of 1.5 by default.
 */
using UnityEngine;

public class AlertData
{
    public AlertType alertType;
    public string title;
    public string content;

    public object Data;

    public string BtnName_Positive;
    public AlertDelegate OnBtnPositive;

    public string BtnName_Neutrual;
    public AlertDelegate OnBtnNeutrual;

    public string BtnName_Negative;
    public AlertDelegate OnBtnNegtive;

    public bool maskCancelable;
    public AlertDelegate OnMask;

    public AlertDelegate OnContenClick;

    public AlertConsume consume;

    //子对话框中不显示tip
    public bool isShowTips;

    public float duration = 1.5f;

    public AlertData()
    {
    }

    /// <summary>
    /// Clears the payload and every callback so they are no longer referenced; text and flags stay.
    /// </summary>
    public void Release()
    {
        Data = null;
        OnBtnPositive = null;
        OnBtnNeutrual = null;
        OnBtnNegtive = null;
        OnMask = null;
        OnContenClick = null;
    }
}
