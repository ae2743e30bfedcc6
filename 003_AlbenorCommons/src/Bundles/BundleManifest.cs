/*
 * Holds the bundle descriptions read from JSON and turns them into a lookup by name. Parser
 * deserializes with Unity's JsonUtility and then runs Initialize. Initialize keeps one description
 * per name when variants share a name. It also links each description to the descriptions its
 * dependency names refer to. Get and GetAllUsed read the map that Initialize fills, so a manifest
 * not produced by Parser finds nothing there.
 */
namespace Albenor.Commons.Bundles
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using UnityEngine;

    [Serializable]
    public class BundleManifest : ISerializable
    {
        /// <summary>
        /// Every entry from the JSON, including several with the same name for different variants.
        /// </summary>
        [SerializeField]
        private List<BundleDescription> descriptions = new List<BundleDescription>();
        [NonSerialized]
        private List<string> variants;
        [NonSerialized]
        private Dictionary<string, BundleDescription> bundles = new Dictionary<string, BundleDescription>();

        public BundleManifest()
        {
        }

        protected BundleManifest(SerializationInfo info, StreamingContext context)
        {
            BundleDescription[] descriptionArray = (BundleDescription[]) info.GetValue("descriptions", typeof(BundleDescription[]));
            if ((descriptionArray != null) && (descriptionArray.Length > 0))
            {
                this.descriptions.AddRange(descriptionArray);
            }
        }

        public static BundleManifest Parser(string json, List<string> variants = null)
        {
            BundleManifest manifest = JsonUtility.FromJson<BundleManifest>(json);
            manifest.Initialize(variants);
            return manifest;
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("descriptions", this.descriptions.ToArray());
        }

        /// <summary>
        /// A higher position in variants wins, and an extension not in the list ranks -1. With
        /// variants ['sd', 'hd'], 'hd' (1) beats 'sd' (0) and both beat any other extension. On a
        /// tie, or with no variants, desc1 is kept only if its extension is 'unity3d'; otherwise
        /// desc2 is kept.
        /// </summary>
        protected BundleDescription Compare(BundleDescription desc1, BundleDescription desc2)
        {
            if (this.variants != null)
            {
                int rank1 = this.variants.FindIndex(x => desc1.Extension.Equals(x));
                int rank2 = this.variants.FindIndex(x => desc2.Extension.Equals(x));
                if (rank1 > rank2)
                {
                    return desc1;
                }
                if (rank2 > rank1)
                {
                    return desc2;
                }
            }
            if (desc1.Extension.Equals("unity3d"))
            {
                return desc1;
            }
            return desc2;
        }

        /// <summary>
        /// A later duplicate is compared as desc1 against the stored entry as desc2, so on a tie
        /// the stored entry stays unless the newcomer has the 'unity3d' extension. Dependencies are
        /// linked only after every name has its final description, and names missing from the
        /// manifest are skipped silently.
        /// </summary>
        protected void Initialize(List<string> variants)
        {
            this.variants = variants;
            foreach (BundleDescription description in this.descriptions)
            {
                BundleDescription description2 = null;
                if (this.bundles.TryGetValue(description.Name, out description2) && (description2 != null))
                {
                    this.bundles[description.Name] = this.Compare(description, description2);
                }
                else
                {
                    this.bundles[description.Name] = description;
                }
            }
            foreach (BundleDescription description3 in this.bundles.Values)
            {
                foreach (string str in description3.Dependencies)
                {
                    BundleDescription description4;
                    if (this.bundles.TryGetValue(str, out description4) && (description4 != null))
                    {
                        description3.AddDependency(description4);
                    }
                }
            }
        }

        /// <summary>
        /// The argument is lowercased while keys keep the manifest's spelling, so 'UI/Main' finds
        /// an entry stored as 'ui/main'; an unknown name gives null.
        /// </summary>
        public BundleDescription Get(string bundleName)
        {
            BundleDescription description;
            if (this.bundles.TryGetValue(bundleName.ToLower(), out description))
            {
                return description;
            }
            return null;
        }

        /// <summary>
        /// Copy of every raw entry, variant duplicates included, whereas GetAllUsed copies only the
        /// chosen description per name.
        /// </summary>
        public List<BundleDescription> GetAll()
        {
            List<BundleDescription> list = new List<BundleDescription>();
            list.AddRange(this.descriptions);
            return list;
        }

        public List<BundleDescription> GetAllUsed()
        {
            List<BundleDescription> list = new List<BundleDescription>();
            list.AddRange(this.bundles.Values);
            return list;
        }

        public string ToJson() => 
            JsonUtility.ToJson(this);

        public override string ToString() => 
            this.ToJson();
    }
}
