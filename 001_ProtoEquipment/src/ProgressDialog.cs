/*
 * Shows one modal progress box from the ProgressDialog prefab under UI Root, with a title, a
 * progress bar and up to two buttons. It works like the alert box: Open replaces any box already
 * open, and each button appears only with a label and a callback. A click hides the box, calls its
 * callback with null, then destroys the box. The progress bar is looked up on enable and exposed
 * as a public field for callers.
 */
using System;
using UnityEngine;

public class ProgressDialog : MonoBehaviour
{
    private static ProgressDialog dialog;

    public UILabel Tittle;
    public IProgressBar ProgressBar;
    public UIGrid Grid;
    public GameObject Btn1;
    public GameObject Btn2;

    public UILabel Btn1Label;
    public UILabel Btn2Label;

    public AlertDelegate OnBtnPositive;
    public AlertDelegate OnBtnNeutrual;

    public static ProgressDialog Open(string title, string lBtnName, AlertDelegate lCallback, string rBtnName, AlertDelegate rCallback)
    {
        if (dialog != null) CloseUI();

        UnityEngine.Object loadObj = (GameObject)UnityEngine.Resources.Load("UI/Dialog/ProgressDialog");

        dialog = GameObject.Instantiate(loadObj as GameObject).AddComponent<ProgressDialog>();

        dialog.transform.parent = GameObject.Find("UI Root").transform;
        dialog.transform.localPosition = Vector3.zero;
        dialog.transform.localScale = Vector3.one;
        // Widget fields, including the progress bar, come from OnEnable. That has run by this
        // point, either inside AddComponent or on this activation.
        dialog.gameObject.SetActive(true);

        dialog.Tittle.text = title;

        dialog.Btn1.SetActive(false);
        dialog.Btn2.SetActive(false);

        

        // The same rule as the alert box applies: a button is shown only when its label is
        // non-empty and its callback is non-null.
        if (lCallback != null && !String.IsNullOrEmpty(lBtnName))
        {
            dialog.Btn1.SetActive(true);
            dialog.Btn1Label.text = lBtnName;
            dialog.OnBtnPositive = lCallback;
        }

        if (rCallback != null && !String.IsNullOrEmpty(rBtnName))
        {
            dialog.Btn2.SetActive(true);
            dialog.Btn2Label.text = rBtnName;
            dialog.OnBtnNeutrual = rCallback;
        }

        dialog.Grid.repositionNow = true;

        return dialog;
    }

    public static ProgressDialog Open(string title, string btnName, AlertDelegate callback)
    {
        return Open(title, btnName, callback, String.Empty, null);
    }

    /// <summary>
    /// Opens with no buttons at all, since both labels are empty and both callbacks are null.
    /// </summary>
    public static ProgressDialog Open(string title)
    {
        return Open(title, String.Empty, null, String.Empty, null);
    }

    protected static void CloseUI()
    {
        if (dialog == null || dialog.gameObject == null) return;
        dialog.transform.parent = null;
        // Destroys immediately so the previous box is removed before the new prefab instance is
        // created.
        GameObject.DestroyImmediate(dialog.gameObject);
        dialog = null;
    }

    //PS: We don't have Awake() method because we employ lazy initialization here.
    void OnEnable() {
        Tittle = transform.Find("Tittle").GetComponent<UILabel>();
        ProgressBar = transform.Find("Progress Bar").GetComponent<IProgressBar>();
        Grid = transform.Find("Grid").GetComponent<UIGrid>();
        Btn1 = Grid.transform.Find("Btn1").gameObject;
        Btn2 = Grid.transform.Find("Btn2").gameObject;

        Btn1Label = Btn1.transform.Find("Label").GetComponent<UILabel>();
        Btn2Label = Btn2.transform.Find("Label").GetComponent<UILabel>();

        UIEventListener.Get(Btn1).onClick = OnBtn1Click;
        UIEventListener.Get(Btn2).onClick = OnBtn2Click;
    }

    void OnBtn1Click(GameObject pBtn1)
    {
        gameObject.SetActive(false);
        if (OnBtnPositive != null) OnBtnPositive(null);
        this.Close();
    }

    void OnBtn2Click(GameObject pBtn2)
    {
        gameObject.SetActive(false);
        if (OnBtnNeutrual != null) OnBtnNeutrual(null);
        this.Close();
    }

    public void Close()
    {
        // Leaves the static slot alone if a callback already opened a newer box. In that case Open
        // has destroyed this one, so Unity's null check below is false too.
        if (dialog == this) dialog = null;
        if (this != null) Destroy(gameObject);
    }
}
