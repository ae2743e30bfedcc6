/*
 * Single resource manager that reads application properties when it is created, works out the
 * resource root URL and the original and current versions, and loads the bundle manifest from a
 * plain file or from an entry inside an archive. Startup must run before PreLoad, UnLoad or a
 * Variants change can reach the resource system, because it creates the BundleResources instance
 * with a SteinPathInfoParser and the loader builder. Preloaded bundles are grouped under caller
 * keys so that UnLoad can dispose a whole group at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Ionic.Zip;
using Albenor;
using Albenor.Commons;
using Albenor.Commons.Bundles;
using UnityEngine;

public class SteinResourceManager
{
    /// <summary>
    /// Global configuration key under which a stored resource version string is read by
    /// CurrVersion.
    /// </summary>
    public static readonly string VERSION = "_VERSION";
    /// <summary>
    /// Global configuration key that, when present, overrides the download base URL.
    /// </summary>
    public static readonly string RESOURCES_URL = "RESOURCES_URL";
    public static readonly string manifestName = "bundles.dat";

    private static SteinResourceManager _instance;

    private string root;
    private Configuration globalConfiguration;
    /// <summary>
    /// Bundles loaded by PreLoad, grouped under the caller's key until UnLoad disposes them.
    /// </summary>
    private Dictionary<string, List<Bundle>> bundles = new Dictionary<string, List<Bundle>>();
    private bool useCache;
    private System.Version originalVersion;
    private System.Version currVersion;
    private Albenor.PublishSetting publishSetting;

    private SteinResourceManager()
    {

        if (Application.isEditor)
        {
            globalConfiguration = new FileConfiguration("APPLICATION_GLOBAL_KEY");
            Configuration.SetConfiguration("APPLICATION_GLOBAL_KEY", globalConfiguration);
        }
        else
        {
            globalConfiguration = new FileConfiguration("APPLICATION_GLOBAL_KEY");
            Configuration.SetConfiguration("APPLICATION_GLOBAL_KEY", globalConfiguration);
        }

        // Properties are read from this file as UTF-8 when the instance is created, so the first
        // GetInstance call performs the file read.
        byte[] bytes = AndroidFileUtil.ReadFile("application.android.properties.txt");
        var strData = Encoding.UTF8.GetString(bytes);

        properties = new DefaultProperties(strData);
    }

    public static SteinResourceManager GetInstance()
    {
        if (_instance == null)
        {
            _instance = new SteinResourceManager();
        }

        return _instance;
    }

    private BundleManifest manifest;
    private IResources resources;
    private IProperties properties;
    private List<string> variants;

    /// <summary>
    /// Before Startup the list is only stored and later used by Startup; once resources exist,
    /// setting it reloads the manifest filtered by the new variants and hands it to resources.
    /// </summary>
    public List<string> Variants
    {
        get
        {
            return variants;
        }
        set
        {
            variants = value;
            if (resources != null)
            {
                manifest = Load(manifestName, variants);
                resources.BundleManifest = manifest;
            }
        }
    }

    /// <summary>
    /// Mirrors the flag into BundleFileUtil's static setting; Startup sets it to false.
    /// </summary>
    public bool UseCache
    {
        get { return useCache; }
        set
        {
            useCache = value;
            BundleFileUtil.UseCache = useCache;
        }
    }

    public virtual PublishSetting PublishSetting
    {
        get
        {
            // Fetched once on first access and reused afterwards.
            return publishSetting ?? (publishSetting = PublishSetting.GetPublishSetting());
        }
    }

    public virtual IProperties Properties
    {
        get
        {
            return properties;
        }
    }

    public bool IsSandBox
    {
        get
        {
            // Read from the properties on every access.
            var isSandBox = properties.GetBool("sandBox");
            return isSandBox;
        }
    }

    //VI版本
    public bool IsViVersion
    {
        get
        {
            bool isVi = properties.GetBool("VIVersion");
            return isVi;
        }
    }

    /// <summary>
    /// Picks the higher of the stored version and the original version, then caches it until the
    /// setter replaces it. With code version 2 and resource version 5 the default text is "2.5.0";
    /// a stored "2.6.3" wins, while a stored "2.4.0" falls back to 2.5.0. A stored string that
    /// System.Version cannot parse throws.
    /// </summary>
    public System.Version CurrVersion
    {
        get
        {
            if (currVersion != null) { return currVersion; }

            var isSandBox = properties.GetBool("sandBox");
            var appCodeVersion = properties.GetInt("application.code.version");
            var appResVersion = properties.GetInt("application.res.version");

            var cfg = Configuration.GetGlobalConfiguration();
            var version = cfg.GetString(VERSION, string.Format("{0}.{1}.{2}", appCodeVersion, appResVersion, 0));

            var usedNewVersion = new System.Version(version);
            var origVersion = OriginalVersion;

            currVersion = usedNewVersion > origVersion ? usedNewVersion : origVersion;
            return currVersion;
        }
        set
        {
            currVersion = value;
        }
    }
    /// <summary>
    /// Built once from the code and resource version properties, with 0 as the third component.
    /// </summary>
    public System.Version OriginalVersion
    {
        get
        {
            if (originalVersion == null)
            {
                var appCodeVersion = properties.GetInt("application.code.version");
                var appResVersion = properties.GetInt("application.res.version");

                originalVersion = new System.Version(appCodeVersion, appResVersion, 0);
            }
            return originalVersion;
        }
    }

    #region 以下代码用于只适用于AssetBundle
    /// <summary>
    /// 编辑器或不同平台下生成的AssetBundle文件对应的根目录
    /// </summary>
    /// <param name="platform"></param>
    /// <returns></returns>
    public string GetPlatformFolderForAssetBundles(RuntimePlatform platform)
    {
        // Unlisted platforms return null.
        switch (platform)
        {
            case RuntimePlatform.Android:
                return "Android";
            case RuntimePlatform.IPhonePlayer:
                return "iOS";
            case RuntimePlatform.WindowsWebPlayer:
            case RuntimePlatform.OSXWebPlayer:
                return "WebPlayer";
            case RuntimePlatform.WindowsPlayer:
            case RuntimePlatform.WindowsEditor:
                return "Windows";
            case RuntimePlatform.OSXPlayer:
                return "OSX";
            default:
                return null;
        }
    }

    public virtual string GetDownloadBaseUrl()
    {
        if (globalConfiguration.ContainsKey(RESOURCES_URL))
        {
            return globalConfiguration.GetString(RESOURCES_URL);
        }
        if (RuntimePlatform.Android.Equals(Application.platform))
        {
            return BundleFileUtil.GetReadOnlyDirectory();
        }
        return "file:///" + BundleFileUtil.GetReadOnlyDirectory();
    }

    public void Startup()
    {
        // The root and manifest are set before BundleResources is created so that both can be
        // passed in.
        root = GetDownloadBaseUrl();
        Debug.Log("资源下载地址:" + root);
        manifest = Load(manifestName, variants);
        UseCache = false;
        resources = BundleResources.Create(root, manifest
                                           , new SteinPathInfoParser()
                                           , new SteinFileCompositeBundleLoaderBuilder());
    }

    public virtual string GetBundleManifestFilename(string filename)
    {
        string archivePath = null;

        if (CurrVersion > OriginalVersion)
        {
            archivePath = BundleFileUtil.GetStorableDirectory() + filename;
            if (File.Exists(archivePath))
            {
                return archivePath;
            }
        }

        archivePath = BundleFileUtil.GetReadOnlyDirectory() + filename;
        archivePath = Regex.Replace(archivePath, "^jar:file:///", string.Empty);

        return archivePath;
    }

    public virtual BundleManifest Load(string filename, List<string> variants = null)
    {
        try
        {
            var isCompressed = false;

            string archivePath = GetBundleManifestFilename(filename);

            // Unanchored test: the path counts as inside an archive if any of these markers
            // appears anywhere, for example ".../base.apk!/assets/bundles.dat".
            if (Regex.IsMatch(archivePath, "(jar:file:///)|(\\.jar)|(\\.apk)|(\\.obb)|(\\.zip)", RegexOptions.IgnoreCase | RegexOptions.Multiline))
            {
                isCompressed = true;
            }

            using (var ms = new MemoryStream())
            {
                if (!isCompressed)
                {
                    var fileInfo = new FileInfo(archivePath);
                    if (!fileInfo.Exists)
                    {
                        Debug.LogErrorFormat("BundleManifest 加载失败,文件不存在. {0}", archivePath);
                        return null;
                    }
                    using (var input = fileInfo.OpenRead())
                    {
                        // Reads in chunks of BUFFER_SIZE until the byte count reaches the file
                        // length; a 5000-byte file is read as 2048, 2048 and 904 bytes.
                        var totalLength = fileInfo.Length;
                        var readLength = 0;
                        var buff = new byte[BUFFER_SIZE];
                        while (totalLength - readLength > 0)
                        {
                            var len = input.Read(buff, 0, (int)Math.Min(BUFFER_SIZE, totalLength - readLength));
                            if (len < 0)
                            {
                                Debug.LogErrorFormat("BundleManifest 读取文件错误. {0}", archivePath);
                                break;
                            }
                            ms.Write(buff, 0, len);
                            readLength += len;
                        }
                    }
                }
                else
                {
                    // The archive path and the entry name come from splitting at the last "!".
                    using (var zf = new ZipFile(GetCompressedFileName(archivePath)))
                    {
                        var entryName = GetCompressedEntryName(archivePath);
                        if (!zf.ContainsEntry(entryName))
                        {
                            Debug.LogErrorFormat("BundleManifest 加载失败,文件不存在. {0},Entry:{1}", archivePath, entryName);
                            return null;
                        }
                        var entry = zf[entryName];

                        using (var input = entry.OpenReader())
                        {
                            // The same chunked copy as above, bounded by the entry's uncompressed
                            // size.
                            var totalLength = entry.UncompressedSize;
                            var readLength = 0;
                            var buff = new byte[BUFFER_SIZE];
                            while (totalLength - readLength > 0)
                            {
                                var len = input.Read(buff, 0, (int)Math.Min(BUFFER_SIZE, totalLength - readLength));
                                if (len < 0)
                                {
                                    Debug.LogErrorFormat("BundleManifest 读取文件错误. {0}", archivePath);
                                    break;
                                }
                                ms.Write(buff, 0, len);
                                readLength += len;
                            }
                        }
                    }
                }
                // The whole buffer is decoded as UTF-8 and parsed with the requested variants.
                return BundleManifest.Parser(Encoding.UTF8.GetString(ms.ToArray()), variants);
            }
        }
        catch (IOException e)
        {
            Debug.LogErrorFormat("BundleManifest 读取文件错误. error:{0}", e.StackTrace);
            return null;
        }
    }

    /// <summary>
    /// Text before the last "!"; without a "!" LastIndexOf gives -1 and Substring throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public string GetCompressedFileName(string url)
    {
        return url.Substring(0, url.LastIndexOf("!"));
    }

    /// <summary>
    /// Text after the last "!", for example "/assets/bundles.dat" from
    /// ".../base.apk!/assets/bundles.dat".
    /// </summary>
    public string GetCompressedEntryName(string url)
    {
        return url.Substring(url.LastIndexOf("!") + 1);
    }


    /// <summary>
    /// Loads asynchronously and records the bundle only on success; failures are dropped without a
    /// log. A call with a single name binds to this overload rather than the params one.
    /// </summary>
    public void PreLoad(string key, string bundleName)
    {
        var result = resources.LoadAssetBundle(bundleName);
        result.OnCallback(r =>
        {
            if (!string.IsNullOrEmpty(r.Error)) { return; }
            List<Bundle> list;
            if (!bundles.TryGetValue(key, out list))
            {
                list = new List<Bundle>();
                bundles.Add(key, list);
            }
            // Entries are appended, so repeated PreLoad calls with one key build up a single
            // group.
            list.Add(r.Result);
        });
    }
    public void PreLoad(string key, params string[] bundleNames)
    {
        var result = resources.LoadAssetBundle(bundleNames);
        result.OnCallback(r =>
        {
            if (!string.IsNullOrEmpty(r.Error)) { return; }
            List<Bundle> list;
            if (!bundles.TryGetValue(key, out list))
            {
                list = new List<Bundle>();
                bundles.Add(key, list);
            }
            // An empty result adds nothing, although the key's list has already been created.
            if (r.Result.Length > 0)
            list.AddRange(r.Result);
        });
    }
    public void UnLoad(string key)
    {
        List<Bundle> list;
        if (!bundles.TryGetValue(key, out list))
        {
            return;
        }

        // The key is removed before its bundles are disposed; a PreLoad callback that completes
        // later creates a new group under the same key.
        bundles.Remove(key);
        for (int i = 0; i < list.Count; i++)
        {
            list[i].Dispose();
        }
    }
    #endregion
    /// <summary>
    /// Chunk size in bytes for reading the manifest.
    /// </summary>
    private static int BUFFER_SIZE = 2048;
}
