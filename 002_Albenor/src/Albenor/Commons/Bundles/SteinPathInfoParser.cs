/*
 * Maps short logical asset paths such as "effects/1001" to the bundle and full asset path that
 * hold them. Each time a non-null manifest is assigned, OnManifestChanged clears the cache and
 * rebuilds it. It takes each bundle's type from the first segment of the bundle's name, filters
 * that bundle's assets by a rule for that type, and stores each remaining asset under "type/short
 * name" built by GetNumberOrShortName. Parse lowercases a requested path and looks it up,
 * returning the bundle name and the asset path as the manifest lists it, or an empty bundle name
 * when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Albenor.Commons.Bundles
{
    /// <summary>
    /// 定制的资源路径转换器（适配AssetBundle）
    /// </summary>
    public class SteinPathInfoParser : IPathInfoParser
    {
        /// <summary>
        /// Backing field for the manifest; write it through the BundleManifest property so the
        /// cache is rebuilt.
        /// </summary>
        private BundleManifest bundleManifest;
        /// <summary>
        /// Starts with no manifest, so the cache stays empty and every Parse misses until
        /// BundleManifest is assigned.
        /// </summary>
        public SteinPathInfoParser()
            : this(null)
        {
        }

        public SteinPathInfoParser(BundleManifest manifest)
        {
            // Goes through the property rather than the field so that OnManifestChanged runs for
            // the initial manifest too.
            this.BundleManifest = manifest;
        }

        public virtual BundleManifest BundleManifest
        {
            get
            {
                return bundleManifest;
            }
            set
            {
                bundleManifest = value;
                // Each assignment of a non-null manifest drops all keys from the previous one
                // before the new keys are added.
                OnManifestChanged();
            }
        }

        /// <summary>
        /// Lowercase "type/short name" keys mapped to the manifest asset path and its bundle
        /// description; filled only by OnManifestChanged.
        /// </summary>
        private Dictionary<string, BundleAssetPair> cache = new Dictionary<string, BundleAssetPair>();
        protected virtual void OnManifestChanged()
        {
            // A null manifest returns before Clear, so keys built from the previous manifest stay
            // in the cache.
            if (bundleManifest == null)
            {
                return;
            }

            cache.Clear();

            //effects/xxx.prefab
            Regex reg_Effect = new Regex("(/[0-9]+(_[\\w\\s-_]*)*\\.prefab)$", RegexOptions.IgnoreCase);

            //characters/xxx.prefab
            //characters/xxx.controller
            Regex reg_Prefab = new Regex("((/[0-9]+(_[\\w\\s-_]*)*\\.prefab)|(/AnimController/([0-9a-z_]+/)*([0-9]+(_[\\w\\s-_]*)*)\\.controller))$", RegexOptions.IgnoreCase);

            //cinemas/xxx.prefab
            Regex reg_Cinema = new Regex("(/[0-9]+(_[\\w\\s-_]*)*\\.prefab)$", RegexOptions.IgnoreCase);
            //scenes/xxx.unity
            Regex reg_Scene = new Regex("(/[0-9]+(_[\\w\\s-_]*)*\\.unity)$", RegexOptions.IgnoreCase);
            //sounds/xxx.xx
            //videos/xxx.xx
            Regex reg_SndVid = new Regex("/[0-9]+(_[\\w\\s-_]*)*\\.", RegexOptions.IgnoreCase);

            // Each bundle description is routed by its type; its asset list is scanned in order,
            // so the first asset that yields a key keeps it.
            foreach (var desc in bundleManifest.GetAllUsed())
            {
                // The type is the part of the bundle name before the first "/", for example
                // "effects/common" gives "effects". The string switch is case-sensitive, so
                // "Effects/common" and names without a slash go to default and add no keys.
                switch (GetTypeName(desc.Name))
                {
                    case "effects":
                        foreach (string url in desc.Assets)
                        {
                            // The effect rule needs a file name that starts with digits,
                            // optionally followed by underscore-led parts, and ends in ".prefab";
                            // "1001_fire.prefab" passes, "fire.prefab" is skipped.
                            if (!reg_Effect.IsMatch(url))
                            {
                                continue;
                            }

                            //effects/xxx.prefab
                            string key = GetNumberOrShortName(url);
                            // Empty when the file name is only a suffix, for example
                            // ".../_x.prefab" strips to a trailing "/" and leaves nothing after
                            // it.
                            if (string.IsNullOrEmpty(key))
                            {
                                continue;
                            }
                            // The type prefix keeps equal short names in different types apart, so
                            // "effects/1001" and "characters/1001" can both exist.
                            key = string.Format("effects/{0}", key);
                            if (cache.ContainsKey(key))
                            {
                                // Two assets reducing to one key, such as "1001_a.prefab" and
                                // "1001_b.prefab", keep the first one found and log the later one.
                                Debug.LogErrorFormat("Add {0},Duplicate key:{1}", url, key);
                                continue;
                            }
                            BundleAssetPair pair = new BundleAssetPair(url, desc);
                            cache.Add(key, pair);
                        }
                        break;
                    case "characters":
                        foreach (string url in desc.Assets)
                        {
                            // Characters also accept digit-led ".controller" files inside an
                            // "/AnimController/" folder with optional lowercase or digit
                            // subfolders.
                            if (!reg_Prefab.IsMatch(url))
                            {
                                continue;
                            }

                            //characters/xxx.prefab
                            string key = GetNumberOrShortName(url);
                            if (string.IsNullOrEmpty(key))
                            {
                                continue;
                            }
                            key = string.Format("characters/{0}", key);
                            if (cache.ContainsKey(key))
                            {
                                Debug.LogErrorFormat("Add {0},Duplicate key:{1}", url, key);
                                continue;
                            }
                            BundleAssetPair pair = new BundleAssetPair(url, desc);
                            cache.Add(key, pair);
                        }
                        break;
                    case "cinemas":
                        foreach (string url in desc.Assets)
                        {
                            // Same digit-led ".prefab" rule as for effects.
                            if (!reg_Cinema.IsMatch(url))
                            {
                                continue;
                            }

                            //cinemas/xxx.prefab
                            string key = GetNumberOrShortName(url);
                            if (string.IsNullOrEmpty(key))
                            {
                                continue;
                            }
                            key = string.Format("cinemas/{0}", key);
                            if (cache.ContainsKey(key))
                            {
                                Debug.LogErrorFormat("Add {0},Duplicate key:{1}", url, key);
                                continue;
                            }
                            BundleAssetPair pair = new BundleAssetPair(url, desc);
                            cache.Add(key, pair);
                        }
                        break;
                    case "ui":
                        foreach (string url in desc.Assets)
                        {
                            // Assets containing "/UIRes/Modules/" after the first character are
                            // left out; a path that begins exactly with that text has index 0 and
                            // is kept.
                            if (url.IndexOf("/UIRes/Modules/") > 0)
                            {
                                continue;
                            }
                            // UI only needs a ".prefab" ending (case-sensitive), not a digit-led
                            // name: "Assets/UI/Login_Main.prefab" becomes "ui/login".
                            if (!url.EndsWith(".prefab"))
                            {
                                continue;
                            }
                            string key = GetNumberOrShortName(url);
                            if (string.IsNullOrEmpty(key))
                            {
                                continue;
                            }
                            key = string.Format("ui/{0}", key);
                            if (cache.ContainsKey(key))
                            {
                                Debug.LogErrorFormat("Add {0},Duplicate key:{1}", url, key);
                                continue;
                            }
                            BundleAssetPair pair = new BundleAssetPair(url, desc);
                            cache.Add(key, pair);
                        }
                        break;
                    case "images":
                        foreach (string url in desc.Assets)
                        {
                            //images/xxxxxxxxxxxxxxxx.png
                            string key = GetNumberOrShortName(url);
                            if (string.IsNullOrEmpty(key))
                            {
                                continue;
                            }
                            key = string.Format("images/{0}", key);
                            if (cache.ContainsKey(key))
                            {
                                Debug.LogErrorFormat("Add {0},Duplicate key:{1}", url, key);
                                continue;
                            }
                            BundleAssetPair pair = new BundleAssetPair(url, desc);
                            cache.Add(key, pair);
                        }
                        break;
                    case "scenes":
                        foreach (string url in desc.Assets)
                        {
                            // Scenes need a digit-led name ending in ".unity".
                            if (!reg_Scene.IsMatch(url))
                            {
                                continue;
                            }

                            //scenes/xxx.unity
                            string key = GetNumberOrShortName(url);
                            if (string.IsNullOrEmpty(key))
                            {
                                continue;
                            }
                            key = string.Format("scenes/{0}", key);
                            if (cache.ContainsKey(key))
                            {
                                Debug.LogErrorFormat("Add {0},Duplicate key:{1}", url, key);
                                continue;
                            }
                            BundleAssetPair pair = new BundleAssetPair(url, desc);
                            cache.Add(key, pair);
                        }
                        break;
                    case "sounds":
                        foreach (string url in desc.Assets)
                        {
                            // This rule has no end anchor, so a digit-led name followed by any
                            // extension qualifies, for example ".../3001_bgm.ogg" gives
                            // "sounds/3001".
                            if (!reg_SndVid.IsMatch(url))
                            {
                                continue;
                            }

                            //sounds/xxx.xx
                            string key = GetNumberOrShortName(url);
                            if (string.IsNullOrEmpty(key))
                            {
                                continue;
                            }
                            key = string.Format("sounds/{0}", key);
                            if (cache.ContainsKey(key))
                            {
                                Debug.LogErrorFormat("Add {0},Duplicate key:{1}", url, key);
                                continue;
                            }
                            BundleAssetPair pair = new BundleAssetPair(url, desc);
                            cache.Add(key, pair);
                        }
                        break;
                    case "videos":
                        foreach (string url in desc.Assets)
                        {
                            // Videos share the sounds rule, so any extension is accepted after a
                            // digit-led name.
                            if (!reg_SndVid.IsMatch(url))
                            {
                                continue;
                            }

                            //videos/xxx.xx
                            string key = GetNumberOrShortName(url);
                            if (string.IsNullOrEmpty(key))
                            {
                                continue;
                            }
                            key = string.Format("videos/{0}", key);
                            if (cache.ContainsKey(key))
                            {
                                Debug.LogErrorFormat("Add {0},Duplicate key:{1}", url, key);
                                continue;
                            }
                            BundleAssetPair pair = new BundleAssetPair(url, desc);
                            cache.Add(key, pair);
                        }
                        break;
                    case "clientdata":
                        foreach (string url in desc.Assets)
                        {
                            // Client data keeps only names ending in ".xml" (case-sensitive) and
                            // does not require leading digits.
                            if (!url.EndsWith(".xml"))
                            {
                                continue;
                            }
                            //clientdata/xxx.xml
                            string key = GetNumberOrShortName(url);
                            if (string.IsNullOrEmpty(key))
                            {
                                continue;
                            }
                            key = string.Format("clientdata/{0}", key);
                            if (cache.ContainsKey(key))
                            {
                                Debug.LogErrorFormat("Add {0},Duplicate key:{1}", url, key);
                                continue;
                            }
                            BundleAssetPair pair = new BundleAssetPair(url, desc);
                            cache.Add(key, pair);
                        }
                        break;
                    // Other bundle types add no keys, so Parse reports their assets with an empty
                    // bundle name.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Lowercasing matches how the keys were built, so "Effects/1001" finds "effects/1001". A
        /// null path throws NullReferenceException from ToLower.
        /// </summary>
        public virtual AssetPathInfo Parse(string path)
        {
            string key = path.ToLower();
            BundleAssetPair pair;
            if (!cache.TryGetValue(key, out pair))
            {
                // On a miss the result has an empty bundle name and the lowercased path as the
                // asset name.
                return new AssetPathInfo(string.Empty, key);
            }

            // On a hit the asset name is the full path as listed in the manifest, with its
            // original casing.
            return new AssetPathInfo(pair.Description.Name, pair.Name);
        }

        /// <summary>
        /// Returns the text before the first "/", or an empty string when there is none:
        /// "characters/hero/1001" gives "characters".
        /// </summary>
        protected string GetTypeName(string name)
        {
            int idx = name.IndexOf("/");
            if (idx < 0)
            {
                return string.Empty;
            }
            return name.Substring(0, idx);
        }

        /// <summary>
        /// Normalises slashes and case, strips trailing underscore-led parts together with the
        /// extension, and keeps the last path segment. For example
        /// "Assets\Characters\1001_Knight_v2.prefab" becomes
        /// "assets/characters/1001_knight_v2.prefab", then "assets/characters/1001", then "1001". A
        /// path with no "/" keeps the whole stripped string because LastIndexOf returns -1.
        /// </summary>
        protected string GetNumberOrShortName(string path)
        {
            string name = path.Replace("\\", "/").ToLower();
            name = Regex.Replace(name, "(_[\\w\\s-_]*)*\\.[a-zA-z0-9_-]+$", string.Empty);
            name = name.Substring(name.LastIndexOf("/") + 1, name.Length - (name.LastIndexOf("/") + 1));
            return name;
        }

        /// <summary>
        /// Holds an asset path as the manifest lists it together with the bundle that contains it;
        /// both values are set once in the constructor.
        /// </summary>
        private class BundleAssetPair
        {
            public BundleAssetPair(string name, BundleDescription description)
            {
                this.Name = name;
                this.Description = description;
            }

            public string Name { get; private set; }
            public BundleDescription Description { get; private set; }
        }
    }
}
