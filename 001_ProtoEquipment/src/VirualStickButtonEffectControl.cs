using UnityEngine;

/// <summary>
/// Shows a joystick button's effect object (the skill unlock effect, the unlock countdown) for a
/// set time: Init starts the time, and when it runs out the object is switched off.
/// </summary>
public class VirualStickButtonEffectControl : MonoBehaviour
{
    private float mLeftTime;

    public void Init(float time)
    {
        mLeftTime = time;
    }

    void Update()
    {
        if (mLeftTime <= 0f)
        {
            return;
        }
        mLeftTime -= Time.deltaTime;
        if (mLeftTime <= 0f)
        {
            gameObject.SetActive(false);
        }
    }
}
