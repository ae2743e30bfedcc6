/*
 * Item container that builds items from a prefab through a SUIItemFactory and fills them with
 * content. SetPrefab must come first, because it creates the factory. SetContents then reuses
 * existing items by index, instantiates missing ones, gives each its content, removes items past
 * the final count and optionally sorts. With createStep at zero or less all of this happens in one
 * call. Otherwise Create builds createStep items per batch, the first batch at once and the rest
 * from Update, and OnCreateComplete fires when the last item is filled. Removed items go back to
 * the factory for recycling.
 */
using UnityEngine;

public class SUIFactoryContainer : SUIItemContainer
{
    public event SteinSimpleDele OnCreateComplete;
    /// <summary>
    /// Reading this counts a frame: the counter rises on each read, and the property turns true
    /// once it reaches UPDATE_FRAME_INTERVAL, then resets. With an interval of 1 every read returns
    /// true, so Update builds a batch each frame.
    /// </summary>
    protected bool CanUpdateCreate
    {
        get
        {
            updateFrameCount++;
            if (updateFrameCount >= UPDATE_FRAME_INTERVAL)
            {
                updateFrameCount = 0;
                return true;
            }
            return false;
        }
    }

    [HideInInspector]
    public int createStep = 0;

    protected SUIItemFactory _factory;
    // 每次calculate时候，临时记录当前创建的item
    protected int _createIndex;

    // 需要创建的最终个数
    protected int _finalLength;

    // 需要生成的item内容，create的时候临时缓存
    protected object[] _contents;

    // 是否需要分步长create
    protected bool _needCreateStep
    {
        // True while batched creation still has items left to build; Update polls it.
        get { return _createIndex < _finalLength; }
    }

    protected int updateFrameCount = 0;
    protected readonly int UPDATE_FRAME_INTERVAL = 1;

    // 初始化，主要是初始化UIPanel
    protected override void Init()
    {
        base.Init();
        InitFactory();
    }

    protected void InitFactory()
    {
        
    }

    public void SetPrefab(ASUIItemBase prefab)
    {
        _factory = new SUIItemFactory(prefab);
        checkPanel = prefab.GetComponentInChildren<UIPanel>(true) != null;
        if (null != prefab)
        {
            prefabName = prefab.name;
        }
    }

    public override void SetContents(object[] contents, int length = -1)
    {
        _createIndex = 0;
        _finalLength = contents.Length;
        // With a positive length, the target count is the larger of length and the content count.
        // For example, 2 contents with length 4 give 4 items, and the last two receive null
        // content.
        if (length > 0)
        {
            _finalLength = contents.Length < length ? length : contents.Length;
        }

        _contents = contents;

        if (createStep <= 0)
        {
            // 直接创建
            for (int i = 0; i < _finalLength; ++i)
            {
                if (length > 0 && i >= length)
                {
                    break;
                }

                // Items already in the list are reused by index, so calling SetContents again only
                // instantiates the ones that are missing.
                var item = GetItem(i);
                if (null == item)
                {
                    item = _factory.InstantiateItem();
                    if (null == item)
                    {
                        Debug.LogWarning("SUIFactoryContainer [" + name + "] instantiat item failed");
                    }
                    else
                    {
                        AddItem(item, false, true);
                    }
                }
                else
                {

                }

                if (null != item)
                {
                    if (i >= 0 && i < contents.Length)
                    {
                        item.SetContent(contents[i]);
                    }
                    else
                    {
                        item.SetContent(null);
                    }
                }
            }

            if (null != OnCreateComplete)
            {
                OnCreateComplete();
            }

            if (itemList.Count > _finalLength)
            {
                int index = _finalLength;
                // index never advances, so the loop relies on each RemoveItem call shortening
                // itemList until it matches the target count.
                while (index < itemList.Count)
                {
                    RemoveItem(index, false);
                }
            }

            if (AutoSort)
            {
                Sort();
            }

            // Marks creation as finished so Update does not start batching.
            _createIndex = _finalLength;
            return;
        }
        else
        {
            Create();
        }
    }

    void Update()
    {
        if (_needCreateStep)
        {
            if (CanUpdateCreate)
            {
                Create();
            }
        }
    }

    protected void Create()
    {
        // Ends the batch createStep items ahead, or at _finalLength if fewer remain. With
        // createStep 4 and 10 items, successive calls fill 0-3, 4-7, then 8-9.
        int totalStep = _finalLength - _createIndex > createStep ? _createIndex + createStep : _finalLength;
        int stepStart = _createIndex;
        int stepEnd = totalStep;
        for (int i = stepStart; i < stepEnd; ++i)
        {
            // Indexes past the content array receive null content.
            object content = (i >= 0 && i < _contents.Length) ? _contents[i] : null;

            var item = GetItem(i);
            if (null == item)
            {
                item = _factory.InstantiateItem();
                NGUITools.SetLayer(item.gameObject, gameObject.layer);
                if (null == item)
                {
                    Debug.LogWarning("SUIFactoryContainer [" + name + "] instantiat item failed");
                }
                else
                {
                    AddItem(item, false, true);
                }
            }
            else
            {
            }

            item.SetContent(content);

            _createIndex++;

            if (_createIndex >= _finalLength)
            {
                if (null != OnCreateComplete)
                {
                    OnCreateComplete();
                }
            }
        }

        // Trimming and sorting run after every batch, not only after the last one.
        if (itemList.Count > _finalLength)
        {
            int index = _finalLength;
            while (index < itemList.Count)
            {
                RemoveItem(index, false);
            }
        }

        if (AutoSort)
        {
            Sort();
        }
    }

    /// <summary>
    /// Replaces the content of one existing item; nothing happens when GetItem returns no item.
    /// </summary>
    public void SetContent(int index, object content)
    {
        var item = GetItem(index);
        if (null == item)
        {
            return;
        }

        item.SetContent(content);
    }

    public int Count
    {
        get { return this.itemList.Count; }
    }

    public void AddItem(object content)
    {
        var item = _factory.InstantiateItem();
        
        if (null == item)
        {
            Debug.LogWarning("SUIFactoryContainer [" + name + "] instantiat item failed");
        }
        else
        {
            AddItem(item, true);
            item.gameObject.layer = this.gameObject.layer;
        }

        item.SetContent(content);
    }

    /// <summary>
    /// Removed items are handed to the factory's Recycle.
    /// </summary>
    protected override void OnItemRemove(ASUIItemBase item)
    {
        if (null != _factory)
        {
            _factory.Recycle(item);
        }
    }

    public override void Release()
    {
        // The base release runs before the factory is released and dropped, so a new SetPrefab is
        // needed before items can be created again.
        base.Release();
        if (null != _factory)
        {
            _factory.Release();
            _factory = null;
        }
    }
}
