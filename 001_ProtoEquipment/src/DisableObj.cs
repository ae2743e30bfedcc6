using UnityEngine;

/// <summary>
/// Put on a one-shot effect object: each time the object is shown it hides itself again after
/// delay seconds, so showing it anew replays the effect.
/// </summary>
public class DisableObj : MonoBehaviour
{
    public float delay = 1f;

    void OnEnable()
    {
        CancelInvoke("Disable");
        Invoke("Disable", delay);
    }

    void OnDisable()
    {
        CancelInvoke("Disable");
    }

    private void Disable()
    {
        gameObject.SetActive(false);
    }
}
