/*
 * A dropdown laid out by a UIGrid. The template item acts as the header, and clicking it toggles a
 * list of clones, one for each added text. Picking a row records its position, fires the click
 * callback and closes the list. The text and data lists are kept parallel, so value and data read
 * the same index. Init must run first: it hides the background, clears the options and wires the
 * header's click.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

[RequireComponent(typeof(UIGrid))]
public class XBPopputList : MonoBehaviour {

    /// <summary>
    /// Option texts, index-aligned with datas because AddItem adds to both.
    /// </summary>
    private List<string> content = new List<string>();

    public GameObject item;

    public UISprite backGround;

    public Action<GameObject> ItemShowCallBack;

    public Action<GameObject> ItemClickCallBack;

    private UIGrid m_Grid;

    private List<GameObject> items = new List<GameObject>();

    private List<object> datas = new List<object>();
    /// <summary>
    /// 当前数据
    /// </summary>
    public object data
    {
        get
        {
            // Selection is kept as its position in items at click time, so data and value
            // remain available after Close clears the list.
            int index = mSelectionIndex;
            return index > -1 && index < datas.Count ? datas[index] : null;
        }
    }
    /// <summary>
    /// 当前值
    /// </summary>
    public string value
    {
        get
        {
            int index = mSelectionIndex;
            return index > -1 && index < content.Count ? content[index] : null;
        }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        backGround.gameObject.SetActive(false);
        datas.Clear();
        // Clears the options but not mSelectionIndex; value and data return null while that index
        // is out of range.
        content.Clear();

        m_Grid = GetComponent<UIGrid>();

        // The header is named "0" and clones are named "1" to "n", so a clone's name is its option
        // index plus one.
        item.gameObject.name = "0";
        UIEventListener.Get(item.gameObject).onClick = OnClick;
    }
    /// <summary>
    /// 设置默认文本
    /// </summary>
    /// <param name="text"></param>
    public void SetDefauleText(string text)
    {
        this.item.GetComponentInChildren<UILabel>().text = text;
    }
    void Test()
    {
        AddItem("1",1);
        AddItem("2",2);
        AddItem("3",3);
        AddItem("4",4);
    }
    /// <summary>
    /// 添加选项
    /// </summary>
    /// <param name="text"></param>
    public void AddItem(string text)
    {
        AddItem(text,null);
    }

    public void AddItem(string text,object data)
    {
        content.Add(text);
        datas.Add(data);
    }

    private GameObject mSelection;

    private int mSelectionIndex = -1;

    private bool isShow = false;

    public void Show()
    {
        isShow = true;
        items.Clear();
        for (int i = 0; i < content.Count; i++)
        {
            // Each row is a copy of the header, including its label, shrunk to 0.8.
            GameObject add = NGUITools.AddChild(this.gameObject, this.item.gameObject);
            add.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            add.name = (i + 1).ToString();
            add.GetComponentInChildren<UILabel>().text = content[i];
            UIEventListener.Get(add).onClick = OnItemClick;
            items.Add(add);
            if (ItemShowCallBack != null)
                ItemShowCallBack(add);
        }
        m_Grid.repositionNow = true;
        backGround.gameObject.SetActive(true);
        // The background height covers every row: for example a cell height of 30 and 4 options
        // give 120.
        backGround.height = (int)(m_Grid.cellHeight * content.Count);
    }

    public void Close()
    {
        backGround.gameObject.SetActive(false);
        isShow = false;
        for (int i = 0; i < items.Count; i++)
        {
            NGUITools.Destroy(items[i]);
        }
        items.Clear();
    }
    private void OnItemClick(GameObject go)
    {
        mSelection = go;
        // Rows are added in option order, so the row's position in items is also its index into
        // content and datas.
        mSelectionIndex = items.IndexOf(go);
        if (ItemClickCallBack != null)
            ItemClickCallBack(go);
        Debug.Log(data);
        Close();
    }

    private void OnClick(GameObject go)
    {
        // The header click opens the list when it is closed and closes it when it is open.
        if (isShow == false)
        {
            Show();
        }
        else
        {
            Close();
        }
    }
}
