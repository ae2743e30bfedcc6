/*
 * A short-lived visual drop. SetLootView applies a bip and a single Body part to the view, Begin
 * starts a timer, and Update destroys the object once the time since Begin reaches lifeTime.
 */
using UnityEngine;


public class DropEffectItem : MonoBehaviour
{
    private LayerMask groundMask;
    public const float G = 9.8f;

    public float lifeTime = 3.0f;
    public float fadeTime = 1.0f;

    protected bool mIsDropping = false;
    protected bool mIsFading = false;
    protected float mSinceBorn = 0.0f;

    public CreatureView mLootView;

    protected float alpha;

    public void SetLootView(string bip, string bodypart)
    {
        groundMask = LayerMask.GetMask(new string[] { "RuntimeTerrain" });

        mLootView.ChangeBip(bip);

        mLootView.ChangeBodypart(new CreatureCorporalityElementData("Body", bodypart), true);
    }

    public void Begin()
    {
        mSinceBorn = 0.0f;
        mIsDropping = true;
    }

    private void Update()
    {
        if (mIsDropping)
        {
            mSinceBorn += Time.deltaTime;
            // With the manager's lifeTime of 2, the object is destroyed on the first frame at or
            // after 2 seconds; no time is counted before Begin.
            if (mSinceBorn >= lifeTime)
            {
                mIsDropping = false;
                GameObject.Destroy(this.gameObject);
            }
        }
    }
}
