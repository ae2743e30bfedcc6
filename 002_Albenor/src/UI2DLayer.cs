/*
 * Keeps an ordered list of UIs under one layer GameObject and restacks their depths in LateUpdate
 * whenever the list has changed. AddUI, RemoveUI and SwichUI mark the layer dirty. UpdateObjects
 * then gives each UI a depth that starts at baseDepth and steps by each UI's Thickness, so list
 * order is stacking order.
 */
using UnityEngine;
using System.Collections.Generic;


public class UI2DLayer : MonoBehaviour
{
    public float baseDepth;
    public float Depth
    {
        get { return baseDepth; }
        set { baseDepth = value; }
    }

    /// <summary>
    /// A fixed span that UIDisplayer.PlaceLayers adds between the depths of consecutive layers.
    /// </summary>
    public float Thickness
    {
        get { return 1000; }
    }

    private bool _isDirty = false;
    public int sortIndex = 0;
    public List<ASteinUIBase> UIList = new List<ASteinUIBase>();

    public int GetLayerUICount()
    {
        return UIList.Count;
    }

    public void AddUI(ASteinUIBase toPlace)
    {
        // A UI already in the list is ignored. A new UI is reparented here with zeroed local
        // position and unit scale, then activated.
        if (!UIList.Contains(toPlace))
        {
            toPlace.transform.parent = this.transform;
            toPlace.transform.localPosition = Vector3.zero;
            toPlace.transform.localScale = Vector3.one;
            toPlace.gameObject.SetActive(true);
            UIList.Add(toPlace);
            _isDirty = true;
        }
    }

    public void RemoveUI(ASteinUIBase toRemove)
    {
        if (UIList.Contains(toRemove))
        {
            UIList.Remove(toRemove);
            toRemove.transform.parent = null;
            _isDirty = true;
        }
    }

    public void SwichUI(ASteinUIBase front, ASteinUIBase back)
    {
        if (front == null || back == null)
        {
            return;
        }

        if (!UIList.Contains(front) || !UIList.Contains(back))
        {
            return;
        }

        UIList.Remove(back);

        // front's index is looked up after back is removed, so back lands directly before front
        // and receives the lower depth.
        UIList.Insert(UIList.IndexOf(front), back);
        _isDirty = true;
    }


    protected void UpdateObjects()
    {
        if (!_isDirty)
        {
            return;
        }

        float tDepth = this.baseDepth;

        // Example: baseDepth 2000 and two UIs of Thickness 10 get depths 2000 and 2010. Null
        // entries are skipped and take no space.
        for (int i = 0; i < UIList.Count; i++)
        {
            ASteinUIBase ui = UIList[i];

            if (ui != null)
            {
                ui.Depth = tDepth;
                tDepth += ui.Thickness;
            }
        }

        _isDirty = false;
    }

    public void LateUpdate()
    {
        UpdateObjects();
    }

    public void CloseAll(int moduleID = -1)
    {
        // Works on a copy, so the loop is unaffected if CloseUI changes UIList. With moduleID -1
        // every UI closes; otherwise UIs whose module has that ID are kept.
        List<ASteinUIBase> tUIList = new List<ASteinUIBase>();

        tUIList.AddRange(this.UIList);

        for (int i = 0; i < tUIList.Count; i++)
        {
            ASteinModuleBase tModuleBase = tUIList[i].Module;

            if (-1 == moduleID)
            {
                tModuleBase.CloseUI(tUIList[i], null);
            }
            else if (tModuleBase.ModuleID != moduleID)
            {
                tModuleBase.CloseUI(tUIList[i], null);
            }
        }
    }
}
