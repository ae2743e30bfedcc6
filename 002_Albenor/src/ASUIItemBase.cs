/*
 * Base for one pooled UI list item: a widget owner bound to a module by id and driven through a
 * fixed lifecycle by its container. The container calls OnCreate once after instantiation, then
 * SetContent, which stores the data and passes it to the subclass's SetContentImpl, and
 * OnPostRemove when the item leaves, which drops click listeners and releases the widgets.
 * Subclasses report clicks to the owning UI through InvokeItemEvent. They load prefabs through the
 * owning module, which is looked up again from the module id on every use.
 */
using UnityEngine;

// 相当于一个ui panel的抽象
// 包含一个widget容器和一个逻辑
public abstract class ASUIItemBase : WidgetsOwner
{
    // The event an item raises when it is clicked (InvokeItemEvent), as its owner UI reads it.
    public const int ITEM_EVENT_CLICK = 0;
    public delegate void ItemEventDele(int eventOp, ASUIItemBase item);
    /// <summary>
    /// A plain multicast delegate field rather than an event, so the owner assigns it directly;
    /// OnPostRemove sets it back to null when the item leaves its container.
    /// </summary>
    public ItemEventDele OnItemEvent;
    public int id;
    public string StrId;

    protected object _itemData;
    public int _moduleId;

    public abstract void SetContentImpl(object content);

    protected void InvokeItemEvent(int eventOp)
    {
        if (null != OnItemEvent)
        {
            OnItemEvent(eventOp, this);
        }
    }

    /// <summary>
    /// Resolved through the module manager on every read, so it follows whatever module is
    /// registered under _moduleId at that moment.
    /// </summary>
    public ASteinModuleBase OwnerModule
    {
        get { return SteinModuleManager.GetInstance().GetModule(_moduleId); }
    }

    public void SetModule(int module)
    {
        _moduleId = module;
    }

    public void ClearModule()
    {

    }

    /// <summary>
    /// Loads the named prefab through the owning module and makes sure it carries a component of
    /// type T. It then tags the prefab with the given module's id and makes it the template for the
    /// container's new items.
    /// </summary>
    protected void SetPrefab<T>(SUIFactoryContainer container, string prefabName, ASteinModuleBase module)
        where T : ASUIItemBase
    {
        var prefab = LoadGameObject(prefabName).EnsureComponent<T>() as ASUIItemBase;
        prefab.SetModule(module.ModuleID);
        container.SetPrefab(prefab);
    }

    protected GameObject LoadGameObject(string name)
    {
        if (OwnerModule != null)
        {
            return OwnerModule.LoadGameObject(name);
        }

        return null;
    }

    public object GetData()
    {
        return _itemData;
    }

    //------- Container Item 以下周期由容器管理

    // 容器创建的时候调用
    public void OnCreate()
    {
        // Labels are localized before the widgets are assembled, and OnInit runs last, after both
        // steps.
        ApplyLang();
        AutoAssembleUI(false);
        OnInit();
    }

    // 容器加入管理的时候调用
    public virtual void OnAdd()
    {

    }

    // 容器加入管理并且Sort后调用
    public virtual void OnPostAdd()
    {

    }

    // 容器移除的时候调用
    public virtual void OnRemove()
    {

    }

    // 容器移除的时候调用
    public virtual void OnPostRemove()
    {
        OnItemEvent = null;
        _widgetContainer.Release();
    }

    // 被外部从缓存取出
    public virtual void OnSpawned()
    {

    }

    // 被外部容器缓存起来
    public virtual void OnDespawned()
    {

    }

    // 设置内容
    public void SetContent(object content)
    {
        _itemData = content;
        SetContentImpl(content);
    }

    // 清空内容
    public virtual void ClearContent()
    {
        _itemData = null;
    }

    public virtual void OnCommand(int op, object param = null)
    {

    }

    //------- Widgets管理周期

    // 从prefab初始化，初始化widget，子类重写用来加载或者初始化其他控件
    // 此时界面未显示，不要使用协程或者其他依赖显示或update才显示的功能，如动画
    protected virtual void OnInit()
    {

    }

    public void ApplyLang()
    {
        var lang = GetComponent<AutoLangData>();
        if (lang == null) return;

        for(var i = 0;i < lang.lableList.Length;i++)
        {
            var ld = lang.lableList[i];
            if (ld == null || ld.lable == null)
            {
                continue;
            }

            int li = 0;

            if (lang.moduleId == -1)
            {
                li = ld.lableIndex;
            }
            else
            {
                // Module-scoped key: module 2, UI 3 and label index 5 give 2000 + 300 + 5 = 2305,
                // while a module id of -1 uses the label index itself as the key.
                li = lang.moduleId * 1000 + lang.UIID * 100 + ld.lableIndex;
            }

            ld.lable.text = GameUILangDataForm.GetInstance().GetString(li);         
        }
    }


    private void OnDestroy()
    {
        if (null != _widgetContainer)
        {
            _widgetContainer.Release();
            // The widgets are released before the container component itself is destroyed.
            GameObject.Destroy(_widgetContainer);
        }
    }

    void OnDisable()
    {
        // 暂停所有协程
        StopAllCoroutines();
    }
}
