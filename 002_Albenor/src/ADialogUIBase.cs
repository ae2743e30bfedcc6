/*
 * Base for dialog UIs that puts them on the "upon_main" layer with the "Dialog" displayer and a
 * scale-to-one opening animation, and lets subclasses check that their alert data is set before
 * use.
 */
using Albenor.Commons;
using UnityEngine;

public abstract class ADialogUIBase : ASteinUIBase
{
    protected AlertData mAlertData;

    protected ADialogUIBase()
    {
    }

    public override string DefaultLayer
    {
        get { return "upon_main"; }
    }

    public override string Displayer
    {
        get { return "Dialog"; }
    }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.ScaleToOne;
        }
    }

    protected bool AlertDataReady()
    {
        if (mAlertData == null)
        {
            SLog.Warnning(this, "Null alert data");
            return false;
        }

        return true;
    }
}
