/*
 * Plays a timed set of effect elements as one effect. Preprocessing builds two index queues, one
 * ordered by start time and one by end time. Each frame, two cursors walk those queues from their
 * tails, starting elements whose time has come and terminating those whose duration has run out.
 * Spawning puts both cursors on the last slot, and despawning terminates every element and sets
 * both cursors to -1. The effect is complete once both cursors reach -1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Orders elements by descending startTime, so the earliest starter lands at the tail of the sorted
/// list, which is where the frame loop reads first.
/// </summary>
public class StartTimeComparer : IComparer<EffectViewElement>
{
    public int Compare(EffectViewElement up, EffectViewElement down)
    {
        if (up.startTime > down.startTime)
        {
            return -1;
        }
        else if (up.startTime < down.startTime)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }

    public static readonly IComparer<EffectViewElement> comparer = new StartTimeComparer();
}

/// <summary>
/// Puts elements with a negative lastTime at the front and orders the rest by descending endTime.
/// For example, end times 2 and 1.5 sort as 2 then 1.5, so the 1.5 element sits at the tail and
/// ends first.
/// </summary>
public class EndTimeComparer : IComparer<EffectViewElement>
{
    public int Compare(EffectViewElement up, EffectViewElement down)
    {
        if (up.lastTime < 0)
        {
            if (down.lastTime >= 0)
            {
                return -1;
            }
            return 0;
        }
        else
        {
            if (down.lastTime < 0)
            {
                return 1;
            }
            if (up.endTime > down.endTime)
            {
                return -1;
            }
            else if (up.endTime < down.endTime)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
    }

    public static readonly IComparer<EffectViewElement> comparer = new EndTimeComparer();
}

public class CommonEffectViewObject : AbstractEffectViewObject
{
    public EffectViewElement[] elementArray;

    [HideInInspector][SerializeField]
    protected int[] startQueue;
    [HideInInspector][SerializeField]
    protected int[] endQueue;

    /// <summary>
    /// Each cursor is the highest queue slot not yet handled, and -1 means that queue is exhausted.
    /// </summary>
    protected int _startStep = -1;
    protected int _endStep = -1;

    public override FXViewType effectType
    {
        get { return FXViewType.Common; }
    }

    public override void InternalPreProcess()
    {
        for (int i = 0; i < elementArray.Length; i++)
        {
            // The index records each element's slot in elementArray, so the sorted copies can be
            // mapped back to array positions.
            elementArray[i].index = i;
            elementArray[i].SetLayer(layer);
        }
        // Sorting works on a copy so elementArray keeps its authored order. List.Sort is not
        // stable, so elements with equal times may land in either order.
        List<EffectViewElement> list = new List<EffectViewElement>(elementArray);

        list.Sort(StartTimeComparer.comparer);
        startQueue = new int[elementArray.Length];
        for (int i = 0; i < elementArray.Length; i++)
        {
            startQueue[i] = list[i].index;
        }

        list.Sort(EndTimeComparer.comparer);
        endQueue = new int[elementArray.Length];
        for (int i = 0; i < elementArray.Length; i++)
        {
            endQueue[i] = list[i].index;
        }

        // In the editor only, each shared material under every element prefab gets the shader that
        // Shader.Find returns for its current shader name.
        if (Application.isEditor)
        {
            foreach (EffectViewElement elem in list)
            {
                if (elem.effectPrefab == null)
                {
                    continue;
                }
                Renderer[] renders = elem.effectPrefab.gameObject.GetComponentsInChildren<Renderer>(true);
                foreach (Renderer render in renders)
                {
                    foreach (var mat in render.sharedMaterials)
                    {
                        if (mat != null && mat.shader != null)
                        {
                            mat.shader = Shader.Find(mat.shader.name);
                        }
                    }
                }
            }
        }
        base.InternalPreProcess();
    }

    public override void PreProcess()
    {
        // The first call builds the queues. Later calls only restore the non-serialized index and
        // the layer, and reuse the serialized queues.
        if (_prePrecessed == false)
        {
            _prePrecessed = true;
            this.InternalPreProcess();
        }
        else
        {
            if (elementArray != null)
            {
                for (int i = 0; i < elementArray.Length; i++)
                {
                    elementArray[i].index = i;
                    elementArray[i].SetLayer(layer);
                }
            }
        }
    }

    protected override void OnSpawned()
    {
        // With an empty elementArray, both cursors become -1, so the effect is complete straight
        // after spawn.
        _startStep = _endStep = elementArray.Length - 1;
    }

    protected override void OnStartup()
    {

    }

    protected override void OnDespawned()
    {
        ClearData();
        _startStep = _endStep = -1;
    }

    void ClearData()
    {
        for (int i = 0; i < elementArray.Length; i++)
        {
            if (elementArray[i] != null)
            {
                elementArray[i].Terminate();
            }
        }
    }

    public override bool IsComplete
    {
        get { return _startStep == -1 && _endStep == -1; }
    }

    public override void FrameUpdate(float detlaTime)
    {
        float logicTime = Time.time - bornTime;
        // Starts every element whose startTime is strictly below the elapsed time. For example,
        // start times 0.5, 0 and 1.2 give startQueue [2, 0, 1]; at 0.6 s, elements 1 and 0 start
        // and the cursor stops at slot 0.
        for (int i = _startStep; i >= 0; --i)
        {
            EffectViewElement element = elementArray[startQueue[i]];
            if (element.startTime < logicTime)
            {
                if (element.effectPrefab != null)
                {
                    try
                    {
                        if (!element.Startup(_source, _target, additionRotation, _bornPos))
                        {
                            Debug.LogError("CommonEffectViewObject [ " + name + " ] element is null");
                        }
                    }
                    catch (Exception e)
                    {
                        Debug.LogError("CommonEffectViewObject [ " + name + " ] element prefab[ " + element.effectPrefab.name + " ] start failure[" + e.ToString() + "]");
                    }
                }
                else
                {
                    Debug.LogError(this.ToString() + " effect null!");
                }

                // The cursor advances even when the prefab is missing or Startup fails or throws,
                // so a failed element is not retried.
                --_startStep;
            }
            else
            {
                break;
            }
        }
        // The walk stops at the first element still running or with a negative lastTime. Elements
        // with a negative lastTime sit at the front of endQueue, so they are never terminated
        // here.
        for (int i = _endStep; i >= 0; --i)
        {
            EffectViewElement element = elementArray[endQueue[i]];
            if (element.lastTime >= 0 && element.endTime < logicTime)
            {
                element.Terminate();
                --_endStep;
            }
            else
            {
                break;
            }
        }
        // EndEvent fires on every frame in which both cursors are at -1.
        if (_startStep == -1 && _endStep == -1)
        {
            DispatchEvent(EffectViewEventType.EndEvent);
        }
    }

    public override void Pause()
    {
        base.Pause();
        foreach (EffectViewElement elem in elementArray)
        {
            elem.Pause();
        }
    }

    public override void Resume()
    {
        base.Resume();
        // The paused span is added to bornTime, so the start and end checks continue from where
        // the pause began.
        float pauseSpanTime = Time.realtimeSinceStartup - pauseBornTime;
        bornTime += pauseSpanTime;
        foreach (EffectViewElement elem in elementArray)
        {
            elem.Simulate();
        }
    }

    public override void SetEffectParams(string[] effectParam)
    {

    }
}
