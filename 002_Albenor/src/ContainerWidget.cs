/*
 * Widget that wraps an item container, passing prefab and content on to it, and clears and
 * releases it on Release.
 */
using UnityEngine;

public abstract class ContainerWidget : WidgetBase
{
    protected SUIItemContainer itemContainer;

    /// <summary>
    /// Returns the held container as a SUIFactoryContainer; the cast yields null for any other
    /// container type.
    /// </summary>
    public SUIFactoryContainer container
    {
        get { return itemContainer as SUIFactoryContainer; }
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

    public override void Release()
    {
        if (null != itemContainer)
        {
            itemContainer.Clear();
            if (null != itemContainer)
            {
                itemContainer.Release();
            }

            itemContainer = null;
        }
    }
}
