/*
 * Hides the shadow object when the character's ExternalMoveManager is missing, or is enabled and
 * reports being in the sky, and shows it again otherwise. The check runs each frame, only while
 * the shadow's parent is active.
 */
using UnityEngine;

public class SimpleShadowController : MonoBehaviour {

    public Transform shadow;
    private Transform mTf;

    void Start()
    {
        mTf = this.transform;

        shadowParent = shadow.parent.gameObject;
    }
    Vector3 v;
    float h;

    private GameObject shadowParent;
    private ExternalMoveManager pMoveManager;

	void Update () 
	{
        if (NGUITools.GetActive(shadowParent))
        {
            if (pMoveManager == null)
            {
                // The lookup repeats every frame until the component is found.
                pMoveManager = transform.GetComponent<ExternalMoveManager>();
            }
            if (pMoveManager == null || (pMoveManager.enabled && pMoveManager.IsInSky))
            {
                shadow.gameObject.SetActive(false);
                return;
            }
            if (!shadow.gameObject.activeSelf)
            {
                shadow.gameObject.SetActive(true);
            }
        }
    }
}
