/*
 * Widget that wraps a SUIWrapContainer and passes prefab and content on to it; SetContents does
 * nothing until the container is set.
 */
using UnityEngine;

public abstract class WrapContainerWidget : WidgetBase
{
    protected SUIWrapContainer itemContainer;

    public SUIWrapContainer container
    {
        get { return itemContainer; }
    }

    public void SetPrefab(ASUIItemBase prefab)
    {
        container.SetPrefab(prefab);
    }

    public void SetContents(object[] contents, int length = -1)
    {
        if (null == itemContainer)
        {
            return;
        }

        itemContainer.SetContents(contents, length);
    }

    /// <summary>
    /// Leaves the wrap container untouched.
    /// </summary>
    public override void Release()
    {
        
    }
}
