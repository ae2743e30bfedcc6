/*
 * Keeps string pairs in a static dictionary mirrored to a PlayerConfig file under
 * persistentDataPath. Every read, write and delete calls TryInit, which loads the file the first
 * time. Each write or delete then rewrites the whole file as a hex string: an int count followed
 * by key and value UTF strings in pairs.
 */
using UnityEngine;

using System.Collections.Generic;
public class SteinPlayerPrefs
{
	protected static Dictionary<string, string> dataDic = new Dictionary<string, string>();
	protected static bool _inited = false;
	public static string PlayerDocPathRoot
	{
		get
		{
			return Application.persistentDataPath + "/";
		}
	}

	public static void TryInit()
	{
		if (_inited)
		{
			return;
		}
		string combine = PlayerDocPathRoot + "/PlayerConfig";
		string content = SteinFileUtils.ReadStringFromFile(combine);
		if (!string.IsNullOrEmpty(content))
		{
			HexStrMessage fromPool = SteinObjectPoolManager.GetFromPool<HexStrMessage>();
			fromPool.SetBuffer(content);
			dataDic.Clear();
			int num = fromPool.readInt();
			for (int i = 0; i < num; i++)
			{
				// A key repeated in the file makes Dictionary.Add throw here.
				dataDic.Add(fromPool.readUTF(), fromPool.readUTF());
			}
			SteinObjectPoolManager.PutToPool(fromPool);
		}
		_inited = true;
	}

	/// <summary>
	/// Drops the in-memory data without saving, so the next access reloads from the file.
	/// </summary>
	public static void TryTerminate()
	{
		dataDic.Clear();
		_inited = false;
	}

	protected static void InternalSave()
	{
		HexStrMessage fromPool = SteinObjectPoolManager.GetFromPool<HexStrMessage>();
		fromPool.InitAsSendMessage();
		fromPool.writeInt(dataDic.Count);
		foreach (var item in dataDic)
		{
			fromPool.writeUTF(item.Key);
			fromPool.writeUTF(item.Value);
		}
		string content = fromPool.ToHexString();
		string saveFilePath = PlayerDocPathRoot + "/PlayerConfig";
		SteinFileUtils.WriteStringToFile(saveFilePath, content);
		SteinObjectPoolManager.PutToPool(fromPool);
	}

	public static string GetString(string key)
	{
		TryInit();
		if (dataDic.ContainsKey(key))
		{
			return dataDic[key];
		}
		return null;
	}

	/// <summary>
	/// Like GetString this calls TryInit first, so the persisted file is loaded before the write.
	/// </summary>
	public static void SetString(string key, string value)
	{
		TryInit();
		if (dataDic.ContainsKey(key))
		{
			dataDic[key] = value;
		}
		else
		{
            dataDic.Add(key, value);
		}
		InternalSave();
	}

	/// <summary>
	/// Saves even when the key was absent.
	/// </summary>
	public static void DeleteKey(string key)
	{
		TryInit();
		if (dataDic.ContainsKey(key))
		{
			dataDic.Remove(key);
		}
		InternalSave();
	}
}
