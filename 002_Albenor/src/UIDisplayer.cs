/*
 * Groups named UI2DLayer children under one display root and routes each UI to the layer named by
 * its curLayer. Init creates one layer per supportLayers entry. PlaceLayers then gives each layer
 * a depth band and an NGUI panel render queue. Showing and hiding move a UI between its layer and
 * closeLayer, and ReleaseUI removes it from both.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UIDisplayer : MonoBehaviour
{
    /// <summary>Name of the main displayer, where most UIs show.</summary>
    public const string Main = "Main";

    /// <summary>
    /// displayer的名字，
    /// <br/>必填！
    /// </summary>
    public string name;
    public UI2DLayer closeLayer;
    public int baseDepth;
    /// <summary>
    /// 该displayer支持的图层，越靠前的面板depth越深
    /// <br/>如果列表内存在null值，则会被过滤掉
    /// </summary>
    public List<string> supportLayers;

    /// <summary>
    /// Keyed by layer name, so enumeration is alphabetical; PlaceLayers reorders the layers by
    /// sortIndex.
    /// </summary>
    protected SortedDictionary<string, UI2DLayer> _layers = new SortedDictionary<string, UI2DLayer>();
    
    public virtual void Init()
    {
        // List position becomes sortIndex, so earlier entries get lower depth and render queue
        // values.
        for (int i = 0;i < supportLayers.Count;i++)
        {
            SetLayer(supportLayers[i],i);
        }
        PlaceLayers();
    }

    public void AddUI(ASteinUIBase toPlace)
    {
        // Leaving the close layer first means a reopened UI is listed in only one of the two
        // layers.
        closeLayer.RemoveUI(toPlace);
        AddToLayer(toPlace.curLayer, toPlace);
    }

    public void RemoveUI(ASteinUIBase toRemove)
    {
        RemoveFromLayer(toRemove.curLayer, toRemove);
        closeLayer.AddUI(toRemove);
    }

    public void SwitchUI(ASteinUIBase front, ASteinUIBase back)
    {        
        if (front == null || back == null)
        {
            return;
        }

        UI2DLayer _layer = GetLayer(front.curLayer);

        _layer.SwichUI(front, back);
    }

    public void ReleaseUI(ASteinUIBase toDestroy)
    {
        if (toDestroy != null)
        {
            RemoveFromLayer(toDestroy.curLayer, toDestroy);
        }

        closeLayer.RemoveUI(toDestroy);
    }

    protected void AddToLayer(string layer, ASteinUIBase ui)
    {
        UI2DLayer _layer = GetLayer(layer);

        _layer.AddUI(ui);
    }

    protected void RemoveFromLayer(string layer, ASteinUIBase ui)
    {
        UI2DLayer _layer = GetLayer(layer);
        
        _layer.RemoveUI(ui);
    }

    public UI2DLayer GetLayer(string layer)
    {
        if (_layers.ContainsKey(layer))
        {
            return _layers[layer];
        }
        return null;
    }

    public void PlaceLayers()
    {
        float curDepth = baseDepth;
        List<UI2DLayer> tLayerList = new List<UI2DLayer>();

        tLayerList.AddRange(_layers.Values);

        // Layers created through SetLayers all keep sortIndex 0, so their relative order is
        // whatever the sort leaves among equal keys.
        tLayerList.Sort(delegate(UI2DLayer X, UI2DLayer Y)
                    {
                        return X.sortIndex - Y.sortIndex;
                    }
             );

        for(int i = 0; i < tLayerList.Count; i++)
        {
            UI2DLayer _layer = tLayerList[i];

            _layer.Depth = curDepth;
            curDepth += _layer.Thickness;

            //现在renderer换成NGUI Panel之后，层级关系需要再处理(覆盖默认的renderqueue)
            UIPanel panel = SteinGeneralUtils.EnsureComponent<UIPanel>(_layer.gameObject);
            panel.renderQueue = UIPanel.RenderQueue.StartAt;
            // Integer arithmetic: with baseDepth 20000, 20000/10000*500 = 1000, so layer i starts
            // at 4500 + i*100. Any baseDepth below 10000 contributes 0.
            panel.startingRenderQueue = 3500 + baseDepth / 10000 * 500 + i * 100;
            // Example: a layer Depth of 21000 gives a panel depth of 20999.
            int dis = Mathf.CeilToInt(_layer.Depth - 1);    //由于_layer.Depth = 1.0正好是下一层启动的depth，所以-1
            panel.depth = dis;
            panel.DontUpdate = true;
        }
    }

    public void SetLayers(params string[] layerIds)
    {
        foreach (string layerId in layerIds)
        {
            GameObject _layer = new GameObject(layerId);
            _layer.transform.parent = this.transform;
            _layer.transform.localPosition = Vector3.zero;
            _layer.transform.localScale = Vector3.one;
            // Dictionary.Add throws if the layer ID already exists. These layers are placed at
            // once, whereas SetLayer leaves placement to a later PlaceLayers call.
            _layers.Add(layerId, SteinGeneralUtils.EnsureComponent<UI2DLayer>(_layer));
        }
        PlaceLayers();
    }

    public void SetLayer(string layerId, int index)
    {
        GameObject _layer = new GameObject(layerId);
        _layer.transform.parent = this.transform;
        _layer.transform.localPosition = Vector3.zero;
        _layer.transform.localScale = Vector3.one;
        UI2DLayer _layerScript = SteinGeneralUtils.EnsureComponent<UI2DLayer>(_layer);
        _layerScript.sortIndex = index;
        _layers.Add(layerId, _layerScript);
    }
}
