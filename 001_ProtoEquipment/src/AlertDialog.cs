/*
 * Shows one modal message box built from the AlertDialog prefab and parented under the scene's UI
 * Root. Open loads and instantiates the prefab, attaches this component, fills the title and text,
 * and shows each button only when it has both a label and a callback. The static dialog field
 * holds the single open box, and Open destroys any earlier one first. A button click hides the
 * box, runs its callback with null, then destroys the box.
 */
using System;
using UnityEngine;


/// <summary>
/// Callback type for dialog buttons; both dialog classes always invoke it with a null argument.
/// </summary>
public delegate void AlertDelegate(object pAlertPara);

public class AlertDialog : MonoBehaviour
{
    private static AlertDialog dialog;

    public UILabel Tittle;
    public UILabel Contant;
    public UIGrid Grid;
    public GameObject Btn1;
    public GameObject Btn2;

    public UILabel Btn1Label;
    public UILabel Btn2Label;

    public AlertDelegate OnBtnPositive;
    public AlertDelegate OnBtnNeutrual;
     
    public static AlertDialog Open(string title, string content, string lBtnName, AlertDelegate lCallback, string rBtnName, AlertDelegate rCallback)
    {
        if (dialog != null) CloseUI();

        UnityEngine.Object loadObj = (GameObject)UnityEngine.Resources.Load("UI/Dialog/AlertDialog");

        dialog = GameObject.Instantiate(loadObj as GameObject).AddComponent<AlertDialog>();

        dialog.transform.parent = GameObject.Find("UI Root").transform;
        dialog.transform.localPosition = Vector3.zero;
        dialog.transform.localScale = Vector3.one;
        // OnEnable fills the widget fields. It runs during AddComponent if the instance is already
        // active, or on this activation if it is not. Either way the fields are set before the
        // labels below are written.
        dialog.gameObject.SetActive(true);

        dialog.Tittle.text = title;
        dialog.Contant.text = content;

        dialog.Btn1.SetActive(false);
        dialog.Btn2.SetActive(false);

        

        // A button stays hidden unless both its label and its callback are given. The one-button
        // overload passes an empty label and null, so Btn2 stays hidden.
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

    public static AlertDialog Open(string title, string content, string btnName, AlertDelegate callback)
    {
        return Open(title, content, btnName, callback, String.Empty, null);
    }

    protected static void CloseUI()
    {
        // Detaches the box and destroys it at once rather than at frame end, so the old box is
        // gone before Open creates its replacement.
        if (dialog == null || dialog.gameObject == null) return;
        dialog.transform.parent = null;
        GameObject.DestroyImmediate(dialog.gameObject);
        dialog = null;
    }

    //PS: We don't have Awake() method because we employ lazy initialization here.
    void OnEnable() {
        Tittle = transform.Find("Tittle").GetComponent<UILabel>();
        Contant = transform.Find("Contant").GetComponent<UILabel>();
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
        // Clears the static slot only while it still points at this box. If a callback opened
        // another dialog, Open has already destroyed this one and replaced the slot, so both
        // checks fail and the new dialog is kept.
        if (dialog == this) dialog = null;
        if (this != null) Destroy(gameObject);
    }
}
