/*
 * Describes one asset bundle as a manifest lists it: its name, file extension, size, content hash,
 * CRC, the names of the bundles it needs and the assets it holds. Its fields are written by
 * Unity's JSON serializer and also through ISerializable for .NET formatters. Dependency names
 * stay strings until BundleManifest.Initialize resolves them into description objects through
 * AddDependency. After that, GetAllDependencies walks the resolved graph transitively. The file
 * name on disk is built from an MD5 of the bundle name, with hash and CRC added unless the name is
 * fixed.
 */
namespace Albenor.Commons.Bundles
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Security.Cryptography;
    using System.Text;
    using UnityEngine;

    [Serializable]
    public class BundleDescription : ISerializable
    {
        [SerializeField]
        protected string name;
        [SerializeField]
        protected string extension;
        [SerializeField]
        protected long size;
        [SerializeField]
        protected string hash;
        [SerializeField]
        protected uint crc;
        [SerializeField]
        protected List<string> dependencies;
        [SerializeField]
        protected List<string> assets;
        [SerializeField]
        protected bool fixedFileName;
        /// <summary>
        /// Resolved dependency objects, filled only through AddDependency and never serialized.
        /// </summary>
        [NonSerialized]
        protected List<BundleDescription> directDependencies;
        /// <summary>
        /// Memo of the transitive closure, built on the first GetAllDependencies call and never
        /// cleared, so dependencies added after that call do not appear in it.
        /// </summary>
        [NonSerialized]
        protected List<BundleDescription> allDependencies;
        /// <summary>
        /// One MD5 instance is shared by every description, so HashName locks it around
        /// ComputeHash.
        /// </summary>
        private static MD5 md5 = new MD5CryptoServiceProvider();
        private static string DEFAULT_EXTENSION = "unity3d";
        private static string DEFAULT_HASH = "00000000000000000000000000000000";

        /// <summary>
        /// Rebuilds a description from a .NET formatter; null or empty arrays leave empty lists
        /// rather than null, and the resolved dependency list starts empty.
        /// </summary>
        protected BundleDescription(SerializationInfo info, StreamingContext context)
        {
            this.name = info.GetString("name");
            this.extension = info.GetString("extension");
            this.hash = info.GetString("hash");
            this.crc = info.GetUInt32("crc");
            this.size = info.GetUInt32("size");
            this.dependencies = new List<string>();
            this.assets = new List<string>();
            this.directDependencies = new List<BundleDescription>();
            string[] strArray = (string[]) info.GetValue("dependencies", typeof(string[]));
            if ((strArray != null) && (strArray.Length > 0))
            {
                this.dependencies.AddRange(strArray);
            }
            strArray = (string[]) info.GetValue("assets", typeof(string[]));
            if ((strArray != null) && (strArray.Length > 0))
            {
                this.assets.AddRange(strArray);
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("name", this.name);
            info.AddValue("extension", this.extension);
            info.AddValue("hash", this.hash);
            info.AddValue("crc", this.crc);
            info.AddValue("size", this.size);
            info.AddValue("dependencies", this.dependencies.ToArray());
            info.AddValue("assets", this.assets.ToArray());
        }

        /// <summary>
        /// Created on demand because the field has no initializer and is never serialized.
        /// </summary>
        protected virtual List<BundleDescription> DirectDependencies =>
            (this.directDependencies ?? (this.directDependencies = new List<BundleDescription>()));

        public string Name =>
            this.name;

        public string Extension =>
            this.extension;

        public string Hash =>
            this.hash;

        public long Size =>
            this.size;

        /// <summary>
        /// Lowercase hex MD5 of the ASCII bytes of the name: the 16 hash bytes become 32 characters
        /// once BitConverter's dashes are removed.
        /// </summary>
        public string HashName
        {
            get
            {
                lock (md5)
                {
                    return BitConverter.ToString(md5.ComputeHash(Encoding.ASCII.GetBytes(this.name))).Replace("-", "").ToLower();
                }
            }
        }

        /// <summary>
        /// With fixedFileName the result is HashName plus the extension; otherwise hash and CRC are
        /// inserted, e.g. hash 'ab12', CRC 77 and extension 'unity3d' give HashName +
        /// '_ab12_77.unity3d', so a changed bundle gets a new file name.
        /// </summary>
        public string UniqueFullName
        {
            get
            {
                if (this.fixedFileName)
                {
                    return $"{this.HashName}.{this.extension}";
                }
                StringBuilder builder = new StringBuilder(this.HashName);
                builder.Append("_").Append(this.hash);
                builder.Append("_").Append(this.crc);
                builder.Append(".").Append(this.extension);
                return builder.ToString();
            }
        }

        public List<string> Dependencies =>
            this.dependencies;

        /// <summary>
        /// A description already present is ignored, so resolving the same name twice adds it only
        /// once.
        /// </summary>
        public void AddDependency(BundleDescription description)
        {
            List<BundleDescription> directDependencies = this.DirectDependencies;
            if (!directDependencies.Contains(description))
            {
                directDependencies.Add(description);
            }
        }

        public List<string> Assets =>
            this.assets;

        /// <summary>
        /// Collects each direct dependency, then that dependency's own closure, skipping
        /// duplicates. The memo list is assigned before recursing, and that is what ends a cycle.
        /// With A needing B and B needing A, B's walk receives A's partial list, which already
        /// holds B. B finds itself there, logs a warning and leaves itself out. The result is that
        /// B's closure is [A] and A's is [B].
        /// </summary>
        public IList<BundleDescription> GetAllDependencies()
        {
            if (this.allDependencies == null)
            {
                this.allDependencies = new List<BundleDescription>();
                foreach (BundleDescription description in this.DirectDependencies)
                {
                    if (!this.allDependencies.Contains(description))
                    {
                        this.allDependencies.Add(description);
                    }
                    foreach (BundleDescription description2 in description.GetAllDependencies())
                    {
                        if (!this.allDependencies.Contains(description2))
                        {
                            if (description2.Equals(this))
                            {
                                Debug.LogWarningFormat("发现循环依赖，请检查{0}和{1}之间的依赖关系！", new object[] { this.Name, description.Name });
                            }
                            else
                            {
                                this.allDependencies.Add(description2);
                            }
                        }
                    }
                }
            }
            // Returns a read-only view, so callers cannot alter the memo.
            return this.allDependencies.AsReadOnly();
        }

        /// <summary>
        /// Goes through Unity's serializer, which writes the [SerializeField] fields and does not
        /// call GetObjectData.
        /// </summary>
        public string ToJson() =>
            JsonUtility.ToJson(this);

        public override string ToString() =>
            this.ToJson();
    }
}
