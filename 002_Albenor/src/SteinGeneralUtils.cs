/*
 * Static helpers for Unity scenes and resource bookkeeping. They search a Transform hierarchy by
 * name, fetch, add or destroy components, and parse separator-delimited strings into int or
 * Vector3 arrays. Static Regex instances, built once from the pattern strings, pull an id, a
 * prefix and a SteinResType out of resource names and paths. Logging helpers report memory figures
 * and byte arrays.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Albenor.Commons.Bundles;
using System.Text.RegularExpressions;

public static class SteinGeneralUtils
{

    private static string ResNameSeperaterPatten = @"\d+";//拆分资源名称中的Id
    private static Regex _resName = new Regex(ResNameSeperaterPatten); 

    private static string ResNamePrefixPatten = @"\w+\.";//拆分资源名称中的Prefix
    private static Regex _resNamePrefix = new Regex(ResNamePrefixPatten);

    /// <summary>
    /// The unescaped dot before the extension matches any character. A matching text looks like
    /// "Mesh/Mesh_0042.unity3d".
    /// </summary>
    private static string ResRelativePathPatten = @"\w+\W\w+.(xml|unity3d)";//从整个资源相对路径中拆分完整资源名称(Tool目录下的)
    private static string ResTypePatten = @"\w+";//拆分资源类型
    
    private static Regex _resRelativePath = new Regex(ResRelativePathPatten);
    private static Regex _resType = new Regex(ResTypePatten);

    private static Dictionary<string, int> cw;

    /// <summary>
    /// 深度优先递归查找Root节点下的任意名称节点
    /// </summary>
    public static Transform FindTransform(this Transform root, string name)
    {
        // Children are searched depth-first in sibling order and the first match is returned. A
        // child with an Animator is still compared by name, but the search never descends below a
        // non-matching one. The root itself is never compared, and the result is null when nothing
        // matches.
        Transform target = null;
        IEnumerator itr = root.GetEnumerator();
        while (itr.MoveNext())
        {
            Transform curTrans = itr.Current as Transform;
            if (curTrans.name.Equals(name))
            {
                target = curTrans;
            }
            
            else if(curTrans.GetComponent<Animator>() == null)//假设当前curTrans节点不存在Animator组件，则递归查找
            {
                 target =  FindTransform(curTrans, name);
            }
            
            if (target != null)
            {
                break;
            }
        }
        return target;
        
    }

    /// <summary>
    /// 递归调用 在子结点中查找目标(常用）
    /// </summary>
    /// <param name="t">父节点</param>
    /// <returns>根据节点名称查找到节点的gameobject</returns>
    public static GameObject GetGameObjectInChildren(string targetObjectName, Transform t)
    {
        // Uses the same depth-first order as FindTransform but has no Animator stop. Each child is
        // compared before its own subtree is searched, and t itself is never compared.
        if (t == null)
        {
            return null;
        }

        
         
        foreach (Transform child in t)
        {

            if (child.name == targetObjectName)
            {
                return child.gameObject;
            }

            GameObject ret = GetGameObjectInChildren(targetObjectName, child);

            if (ret != null)
            {
                return ret;
            }
            


        }
        return null;
    }


    /// <summary>
    /// 获取或者创建一个类型为T的组件
    /// </summary>
    public static T EnsureComponent<T>(this GameObject go) where T : Component
    {
        // An existing component is returned as-is, so repeated calls never add a second one.
        T t = go.GetComponent<T>();
        if (t == null)
        {
            t = go.AddComponent<T>();
        }
        return t;
    }

    public static Component EnsureComponent(GameObject go, Type type)
    {
        
        // IsSubclassOf is false both for non-component types and for Component itself, so either
        // returns null without touching the GameObject.
        if (type.IsSubclassOf(typeof(Component)) == false)
        {
            return null;
        }
        Component c = go.GetComponent(type);
        if (c == null)
        {
            c = go.AddComponent(type);
        }
        return c;
    }

    public static void DestroyComponent(Component component)
    {
        UnityEngine.Object.Destroy(component);
    }

    public static void DestroyComponent<T>(GameObject go) where T : Component
    {

        if (go == null) return;
        Component c = go.GetComponent<T>();
        if (c == null)
        {
            return;
        }
        UnityEngine.Object.Destroy(c);
    }


    public static void DestroyComponent(GameObject go, Type type)
    {
        if (go == null) return;
        if (type.IsSubclassOf(typeof(Component)) == false)
        {
            return;
        }

        Component c = go.GetComponent(type);

        if (c == null)
        {
            return;
        }
        UnityEngine.Object.Destroy(c);
    }

    /// <summary>
    /// 释放内存
    /// </summary>
    public static void SteinFreeMem()
    {
        System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
        sw.Start();
        // Unloads the asset bundles held by the BundleResources instance, and does nothing when
        // GetResources returns null.
        if (BundleResources.GetResources() != null)
            BundleResources.GetResources().UnloadAssetBundle();
        sw.Stop();
    }


    public static String ResNameToID(String resName)
    {
        try
        {
            // Takes the first run of digits and round-trips it through int, so "Mesh_0042.unity3d"
            // gives "42". With no digits the match is empty and int.Parse throws. The catch then
            // logs a warning and returns "0", and it does the same for digit runs too large for
            // Int32.
            int id = Int32.Parse(_resName.Match(resName).Value);
            return id.ToString();
        }
        catch (Exception e)
        {
            Debug.LogWarning(e.ToString());
            return "0";
        }
    }

    public static String GetResNamePrefix(String name)
    {
        // Returns the first word run ending in a dot, minus the dot, so "Mesh_0042.unity3d" gives
        // "Mesh_0042". Without a dot the match is empty and Substring(0, -1) throws
        // ArgumentOutOfRangeException.
        String temp = _resNamePrefix.Match(name).Value;
        return temp.Substring(0, temp.Length - 1);
    }

    public static SteinResType ResPathToResType(String path)
    {
        SteinResType type = SteinResType.None;
        // For "Mesh/Mesh_0042.unity3d" the first word of the match is "Mesh", which gives
        // SteinResType.Mesh. Any unlisted word, including the empty one from a non-matching path,
        // logs a warning and returns SteinResType.None.
        String realRelativePath = _resRelativePath.Match(path).Value;
        String typeStr = _resType.Match(realRelativePath).Value;

        switch (typeStr)
        {
            case "ClientData":
                type = SteinResType.ClientData;
                break;
            case "Mesh":
                type = SteinResType.Mesh;
                break;
            case "Prefab":
                type = SteinResType.Prefabs;
                break;
            case "Scene":
                type = SteinResType.Scenes;
                break;
            case "Sound":
                type = SteinResType.Sounds;
                break;
            case "Texture":
                type = SteinResType.Textures;
                break;
            case "Effect":
                type = SteinResType.Effects;
                break;
            case "UIRes":
                type = SteinResType.UI;
                break;
			case "UIPrefab":
				type = SteinResType.UIPrefab;
				break;
            default:
                Debug.LogWarning("[" + path + "]" + "[" + realRelativePath + "]");
                break;

        }
        return type;
    }
    /// <summary>
    /// 路径转换文件名
    /// </summary>
    public static string PathToFileName(string path)
    {
        string temp = String.Empty;
        // The result keeps the leading slash, so "a/b/c.xml" gives "/c.xml". A path with no '/'
        // makes LastIndexOf return -1, and Substring then throws.
        temp = path.Substring(path.LastIndexOf("/"));
        return temp;
    }


    public static void PrintMem()
    {
        StringBuilder sb = new StringBuilder();
        // The Profiler reports bytes, so dividing by 1024 logs kilobytes.
        sb.AppendFormat(" Allocated：{0} Reserve {1}Unused Reserve{2}",
            UnityEngine.Profiling.Profiler.GetTotalAllocatedMemory() / 1024,
            UnityEngine.Profiling.Profiler.GetTotalReservedMemory() / 1024,
            UnityEngine.Profiling.Profiler.GetTotalUnusedReservedMemory() / 1024
            );

        Debug.Log(sb.ToString());
    }

    public static void GetObjectMem(System.Object target)
    {
        MemoryStream sm = new MemoryStream();
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        // The logged figure is the length of the BinaryFormatter output, not the object's
        // in-memory size. A target that is not serializable makes Serialize throw.
        bf.Serialize(sm, target);
        sm.Position = 0;
        Debug.Log("[" + target + "] memsize = [" + sm.Length + "]");

        sm.Dispose();
        sm.Close();
        sm = null;
    }
    /// <summary>
    /// 获取Id列表
    /// </summary>
    public static int[] ParseIdList(string str, char splitChar = ',')
    {
        // Null or empty input returns null rather than an empty array. Split keeps empty entries,
        // so "3,,8" makes int.Parse throw, while "3,5,8" gives [3, 5, 8].
        if (str == null || str.Equals(string.Empty))
        {
            return null;
        }
        string[] vals = str.Split(splitChar);
        int[] idList = new int[vals.Length];
        for (int val = 0; val < vals.Length; val++)
        {
            idList[val] = int.Parse(vals[val]);
        }
        return idList;
    }

    public static string[] SpliteString(string str, char seperater=',')
    {
        if (str == null || str.Equals(string.Empty))
        {
            return null;
        }
        string[] vals = str.Split(seperater);
        return vals;
    }

    public static Vector3[] ParsePosList(string str, char splitV3, char splitXYZ, bool Is3D = false) {
        if (str == null || str.Equals(string.Empty)) {
            return null;
        }
        // Empty groups are dropped here, but the inner split keeps them. With ';' and '_',
        // "10_20;30_40" gives (10, -20, 0) and (30, -40, 0). The y value is negated, z is read
        // only when Is3D is true, and every coordinate must be an integer.
        string[] vals = str.Split(new char[] {splitV3},
            StringSplitOptions.RemoveEmptyEntries);
        Vector3[] idList = new Vector3[vals.Length];
        for (int val = 0; val < vals.Length; val++) {
            idList[val] = Vector3.zero;
            string[] v3 = vals[val].Split(splitXYZ);
            idList[val].x = int.Parse(v3[0]);
            idList[val].y = -1 * int.Parse(v3[1]);
            if (Is3D) {
                idList[val].z = int.Parse(v3[2]);
            }
        }
        return idList;
    }

    public static String PrintBytesArray(byte[] bytes)
    {
        StringBuilder sb = new StringBuilder();
        foreach (byte b in bytes)
        {
            // Bytes are appended as decimal numbers with no separator, so {1, 23} prints "123".
            sb.Append(b);
        }
        Debug.Log(sb.ToString());
        return sb.ToString();
    }


    /// <summary>
    /// 查找场景中根GameObject上类型为T的组件
    /// </summary>
    public static T FindGameObjectComp<T>() where T : class
    { // 查找场景中的所有根GameObject  
        // Only the active scene's root objects are checked, not their children. The first root
        // holding a T is returned.
        GameObject[] rootObjs = UnityEngine.SceneManagement.SceneManager.GetActiveScene().GetRootGameObjects();
        // 遍历每个根GameObject  
        foreach(GameObject obj in rootObjs)
        {
            // 获取并返回根GameObject上类型为T的组件  
            T tag = obj.GetComponent<T>();
            if(tag != null)
                return tag;
        }
        return null;
    }
}
