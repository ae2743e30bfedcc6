/*
 * A MonoBehaviour that keeps its GameObject active only while the global quality level compares at
 * or above its own Level. It registers with SteinGlobalQualityManager in Start and unregisters in
 * OnDestroy.
 */
using UnityEngine;



namespace Albenor
{
    /// <summary>
    /// 不同质量对象的基类。可用于 改变不同的linkgroup质量等等。
    /// </summary>
    public class SteinQualityGroup : MonoBehaviour, IChangeable
    {
        public SteinQualityLevel Level = SteinQualityLevel.Level4;
        void Start()
        {
            SteinGlobalQualityManager.GetInstance().Add(this);
        }


        void OnDestroy()
        {
            SteinGlobalQualityManager.GetInstance().Remove(this);
        }

        public virtual void ChangeQualityLevel(SteinQualityLevel level)
        {
            // The comparison uses the enums' underlying values. Deactivating does not unregister
            // the object, because only OnDestroy removes it, so a later higher level turns it back
            // on.
            if (level >= Level)
            {
                if (this.gameObject != null)
                {
                    gameObject.SetActive(true);
                }

            }
            else if (level < Level)
            {
                if (this.gameObject != null)
                {
                    gameObject.SetActive(false);
                }
            }
        }

    }

}
