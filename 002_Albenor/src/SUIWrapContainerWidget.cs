/*
 * Finds the SUIWrapContainer on the widget's object for the base WrapContainerWidget. Release
 * clears its items, releases it and drops the reference, so a second Release does nothing.
 */
using UnityEngine;

public class SUIWrapContainerWidget : WrapContainerWidget
{
    protected override void SetupExecuter()
    {
        this.itemContainer = data.widget.GetComponent<SUIWrapContainer>();
        if (this.itemContainer == null)
        {
            UnityEngine.Debug.Log("SUIContainerWidget Init Failed! owner[" + owner.name + "] widget[" + data.widget.name + "]");
            return;
        }
    }

    public override void Release()
    {
        if (itemContainer != null)
        {
            itemContainer.Clear();
            if (this.itemContainer != null)
            {
                this.itemContainer.Release();
            }
            itemContainer = null;
        }
    }
}
