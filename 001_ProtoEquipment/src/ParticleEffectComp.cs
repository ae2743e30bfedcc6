using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Put on an effect node that is shown scaled (UI effects and previews are scaled by hundreds):
/// particle systems ignore their transform's scale, so RecaculateAll sizes each system under the
/// node from the size it was authored with times the node's world scale. It runs once when the
/// component is added and again whenever the caller rescales the node.
/// </summary>
public class ParticleEffectComp : MonoBehaviour
{
    // The authored start size and speed of each system, taken the first time it is seen.
    private readonly Dictionary<ParticleSystem, Vector2> mBaseValues = new Dictionary<ParticleSystem, Vector2>();

    void Awake()
    {
        RecaculateAll();
    }

    public void RecaculateAll()
    {
        float scale = transform.lossyScale.x;
        foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>(true))
        {
            Vector2 baseValue;
            if (!mBaseValues.TryGetValue(ps, out baseValue))
            {
                baseValue = new Vector2(ps.main.startSize.constant, ps.main.startSpeed.constant);
                mBaseValues[ps] = baseValue;
            }
            ParticleSystem.MainModule main = ps.main;
            main.startSize = baseValue.x * scale;
            main.startSpeed = baseValue.y * scale;
        }
    }
}
