/*
 * Shows a change in a combat-power number: a label counts up from the old value to the new one, a
 * signed +/- delta appears beside it, and the whole block fades out before closing. OnStart reads
 * the new and old values from an int array, sets the delta label and its offset, and fixes how
 * many counting steps will be shown. Update then moves the count on once per frame and closes the
 * UI at about two seconds. OnPostWidgetAssemble binds the labels by name and plays a fixed
 * particle effect on the "Effect" widget.
 */
using UnityEngine;

public class GetFight : ASteinUIBase
{
    private GameObject fight;
                                       
    private GameObject bg;
    private TweenAlpha alpha;

    private UILabel curFight;
    private UILabel addFight;
    private UILabel delFight;


    /// <summary>
    /// Number of counting frames. It starts as the raw difference and is capped at 20 in OnStart.
    /// </summary>
    private int changeValue;

    /// <summary>
    /// Amount added per counting frame; it is 1 unless the difference was 20 or more.
    /// </summary>
    private int dif;
    private float time;
    private int index;
    private int curAttriValue;

    private int oldAttriValue;

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Guide"; }
    }

    #region STEINUIBASE METHODS
    public override void OnStart(object param = null)
    {
        // The array is new value first and old value second; at least two elements are read.
        var temp = param as int[];
        curAttriValue = temp[0];
        oldAttriValue = temp[1];
        dif = 1;
        time = 0;
        index = 0;
        alpha = fight.transform.GetComponent<TweenAlpha>();
        alpha.to = 1;
        changeValue = curAttriValue - oldAttriValue;
        string changeStr = null;
        // A zero difference counts as a gain and shows "+0".
        if (changeValue >= 0)
        {
            addFight.text = delFight.text = changeStr = "+" + changeValue.ToString();
            addFight.gameObject.SetActive(true);
            delFight.gameObject.SetActive(false);
        }
        else
        {
            addFight.text = delFight.text = changeStr = changeValue.ToString();
            addFight.gameObject.SetActive(false);
            delFight.gameObject.SetActive(true);
        }
        int newFight = oldAttriValue + changeValue;
        int digit = 0;
        // Counts the digits of the new value less one: 1000 gives 3, so the delta label sits 4
        // times 12, that is 48 units to the right.
        while (newFight / 10 != 0)
        {
            digit++;
            newFight = newFight / 10;
        }
        Vector3 vec3 = Vector3.right * (digit + 1) * 12;
        delFight.transform.localPosition = addFight.transform.localPosition = vec3;
       
        curFight.text = string.Empty + oldAttriValue;
        // Large gains are shown in 20 steps: old 950 and new 1000 give a difference of 50, so dif
        // is 2, counting through 952 up to 990, and then the exact 1000 is shown.
        if (changeValue >= 20)
        {
            this.dif = changeValue / 20;
            changeValue = 20;
        }
    }

    public override void OnStop(object param = null)
    {
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public void Update()
    {
        if (time < 2.2f)
        {
            time += Time.deltaTime;
            // A negative difference never passes this check, so a loss jumps straight to the new
            // value.
            if (index < changeValue)
            {
                index++;
                curFight.text = string.Empty + (oldAttriValue + dif * index);
            }
            else
            {
                curFight.text = string.Empty + curAttriValue;
            }
            // After half a second the alpha tween starts towards 0.5; after 2 seconds the tween is
            // reset and the UI closes.
            if (time > 0.5f)
            {
                alpha.enabled = true;
                alpha.to = 0.5f;
                if (time > 2f)
                {
                    alpha.ResetToBeginning();
                    SelfClose();
                }
            }
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Fight":
                {
                    fight = widget.widgetGo;
                    break;
                }
            case "FightCur":
                {
                    curFight = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "FightAdd":
                {
                    addFight = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "FightDel":
                {
                    delFight = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "bg":
                {
                    bg = widget.widgetGo;
                    break;
                }
            case "Effect":
                {
                    // The effect plays as soon as its widget is assembled, not when the UI starts.
                    var parEffect = new ParticleEffectProxy(widget.widgetGo);
                    parEffect.SetAttachToPanel(true);
                    parEffect.Play(23334.ToString(), false);
                    break;
                }
        }
    }
    #endregion
}
