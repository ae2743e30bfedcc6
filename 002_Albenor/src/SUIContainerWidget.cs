/*
 * Looks up the SUIItemContainer on the widget's object for itemContainer, logging when it is
 * missing and leaving the field null.
 */
using UnityEngine;

public class SUIContainerWidget : ContainerWidget
{
    protected override void SetupExecuter()
    {
        this.itemContainer = data.widget.GetComponent<SUIItemContainer>();
        if (this.itemContainer == null)
        {
            UnityEngine.Debug.Log("SUIContainerWidget Init Failed! owner[" + owner.name + "] widget[" + data.widget.name + "]");
            return;
        }
    }
    
}
