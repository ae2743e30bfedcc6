/*
 * Holds one group of menu entries in a nested container and builds a FunctionItem for each entry
 * given. Entries that are not foldShow come first and foldShow entries follow. Fold passes the
 * fold state on to every child.
 */
using UnityEngine;
using System.Collections.Generic;

public class FunctionContainItem : ASUIItemBase
{
    public ContainerWidget mContain;
    public List<ActiveMenuInfo> mMenus;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        mContain = widget as ContainerWidget;
    }

    public override void SetContentImpl(object content)
    {
        var mod = SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineRoleHead.MODULE_ID);
        // The function_item prefab is loaded from the role-head module on every SetContentImpl
        // call.
        var prefab = mod.LoadGameObject("function_item").EnsureComponent<FunctionItem>();
        mContain.SetPrefab(prefab);

        // The content must be a List of ActiveMenuInfo; each entry is added once, in its list
        // order within each of the two passes.
        mMenus = content as List<ActiveMenuInfo>;
        //隐式菜单放在前例
        for (int i = 0; i < mMenus.Count; i++)
        {
            var menuItem = mMenus[i];
            if(!menuItem.item.foldShow)
                mContain.container.AddItem(menuItem);
        }
        for (int i = 0; i < mMenus.Count; i++)
        {
            var menuItem = mMenus[i];
            if (menuItem.item.foldShow)
                mContain.container.AddItem(menuItem);
        }
        // Entries are only appended above, so a single reposition at the end lays them all out.
        mContain.container.Reposition();
    }

    public override void OnRemove()
    {
        mContain.container.Clear();
        base.OnRemove();
    }

    public void Fold(bool isFold = true)
    {
        // Every child is cast to FunctionItem, so the prefab set above has to be the only kind of
        // item in this container.
        for (int i = 0; i < mContain.container.Count; i++)
        {
            var menuItem = mContain.container.GetItem(i) as FunctionItem;
            menuItem.Fold(isFold);
        }
    }
}
