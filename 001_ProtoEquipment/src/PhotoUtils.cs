/*
 * Stores role pictures and per-role version records under Application.persistentDataPath. Each
 * role gets a folder named by its id, holding JPEG pictures and a version.ver JSON file with two
 * VersionInfo entries. GetVersionToList and WriteVersionInfo create that folder and file on
 * demand, then go through ReadVerFile and WriteVerFile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;


public class PhotoUtils {
	
	/// <summary>
	/// Creates the parent folder if needed and removes any old file before encoding, so a failed
	/// encode or write leaves nothing at path. Only an IOException shows the localized alert, and
	/// every exception is rethrown.
	/// </summary>
	public static void SaveTextureToPersistent (Texture2D tex2d, string path) {
		string pathDir = Path.GetDirectoryName(path);
		if (!Directory.Exists(pathDir))
		{
			Directory.CreateDirectory(pathDir);
		}
		if (File.Exists(path)) {
			File.Delete(path);
		}
		try {
			Byte[] bytes = tex2d.EncodeToJPG();
			File.WriteAllBytes(path, bytes);
			bytes  = null;
		}catch(Exception e) {
			if( e is IOException){
				AlertHelper.Text(ManualLangCommon.GetString(1000703),3f);
            }
			throw;
		}
	}
	
	public static Texture2D ThumbScaleTexture (Texture2D tex2d) {
		return tex2d;
	}

	public static Texture2D ScaleTexture (Texture2D source, int targetWidth, int targetHeight) {
		return source;
	} 

	/// <summary>
	/// Uses the first six hex characters of the MD5 hash as three two-character folder levels, so a
	/// hash starting with a1b2c3 gives "/a1/b2/c3/".
	/// </summary>
	public static string GetRoleIdMD5(string roleId) {
		string md5RoleId = string.Empty;
		md5RoleId = GetMD5(roleId).Substring(0, 6);
		return string.Format("/{0}/{1}/{2}/", md5RoleId.Substring(0, 2), md5RoleId.Substring(2, 2), md5RoleId.Substring(4, 2));
	}

	/// <summary>
	/// Hashes the UTF-8 bytes of the input and writes each byte as two hex digits, so the result is
	/// 32 lowercase characters.
	/// </summary>
	public static string GetMD5(string sDataIn) {
		MD5CryptoServiceProvider objMD5 = new MD5CryptoServiceProvider();
		byte[] bytValue, bytHash;
		bytValue = UnicodeEncoding.UTF8.GetBytes(sDataIn);
		bytHash = objMD5.ComputeHash(bytValue);
		objMD5.Clear();
		string sTemp = string.Empty;
		for(int i = 0; i < bytHash.Length;i++) {
			// X formatting drops the leading zero of bytes below 16, so PadLeft restores it: byte
			// 10 gives "A", then "0A".
			sTemp += bytHash[i].ToString("X").PadLeft(2, '0');
		}
		return sTemp.ToLower();
	}

	/// <summary>
	/// Returns null if the role folder cannot be created or the version file cannot be created or
	/// read. Only an UnauthorizedAccessException on the folder shows the alert.
	/// </summary>
	public static List<VersionInfo> GetVersionToList(string roleId) {
		string path = Application.persistentDataPath + "/" + roleId + "/";
		if (!Directory.Exists(path)) {
			try {
				Directory.CreateDirectory(path);
			}
			catch (Exception e) {
				if(e is UnauthorizedAccessException){
                   AlertHelper.Text(ManualLangCommon.GetString(1000703),3f);
                }
				return null;
			}
		}
		string verPath = path + "version.ver";
		if (!File.Exists(verPath)) {
			try {
				CreateVerFile(verPath);
			}catch {
				return null;
			}
		}
		return ReadVerFile(verPath);
	}

	/// <summary>
	/// 写版本号
	/// </summary>
	/// <param name="bodyVer">身体版本号</param>
	/// <param name="headVer">头像版本号</param>
	/// <param name="roleId">key</param>
	public static void WriteVersionInfo(string bodyVer, string headVer, string roleId) {
		string path = Application.persistentDataPath + "/" + roleId + "/";
		if (!Directory.Exists(path)) {
			Directory.CreateDirectory(path);
		}
		string verPath = path + "version.ver";
		if (!File.Exists(verPath)) {
			CreateVerFile(verPath);
		}
		
		List<VersionInfo> verInfos = ReadVerFile(verPath);
		// If the file could not be read or parsed, the update is skipped silently.
		if (verInfos != null) {
			// Index 0 holds the body version and index 1 the head version, the two entries
			// CreateVerFile writes. A null argument keeps the stored value.
			if (bodyVer != null) {
				verInfos[0].version = bodyVer;
			}
			if (headVer != null) {
				verInfos[1].version = headVer;
			}
			WriteVerFile(verPath, verInfos);
		}
	}

	/// <summary>
	/// Builds persistentDataPath/roleId/name.jpg, and a missing file is ignored.
	/// </summary>
	public static void DeletePicture(string roleId, string name) {
		string path = Application.persistentDataPath + "/" + roleId + "/" + name + POSTFIX;
		if (File.Exists(path)) {
			File.Delete(path);
		}
	}

    /// <summary>
    /// 创建记录版本号的.ver文件
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static void CreateVerFile(string path)
	{
		try
		{
			using (StreamWriter sw = new StreamWriter(path))
			{
				bool flag = false;
				// JsonUtility cannot serialize a top-level list, so the two default entries are
				// wrapped in Serialization. With flag false, the JSON is written in compact form.
				Serialization<VersionInfo> wList = new Serialization<VersionInfo>(new List<VersionInfo>()
				{
					new VersionInfo(),
					new VersionInfo()
				});
				string str = JsonUtility.ToJson(wList, flag);
				sw.Write(str);
			}
		}
		catch (Exception exception)
		{
			Debug.LogError(exception);
			return;
		}
	}

	/// <summary>
	/// 读取.ver文件
	/// </summary>
	/// <param name="path"></param>
	/// <returns></returns>
	public static List<VersionInfo> ReadVerFile(string path)          
	{    
		try          
		{       
			using (StreamReader streamReader = new StreamReader(path))              
			{               
				string str = streamReader.ReadToEnd();              
				// Any read or JSON error, including a missing file, falls to the catch and yields
				// null instead of an exception.
				List<VersionInfo> versionInfos = JsonUtility.FromJson<Serialization<VersionInfo>>(str).ToList();
				return versionInfos;  
			}          
		}          
		catch          
		{               
			return null;          
		}      
	}
    

	/// <summary>
	/// Overwrites the whole file with the given list. A failure is shown to the player as alert
	/// text and is not rethrown.
	/// </summary>
	public static void WriteVerFile(string path, List<VersionInfo> infos)
	{
		try
		{
			using (StreamWriter streamWriter = new StreamWriter(path))
			{
				bool flag = false;
				Serialization<VersionInfo> wList = new Serialization<VersionInfo>(infos);
				streamWriter.Write(JsonUtility.ToJson(wList, flag));
			}
		}
		catch (Exception exception)
		{
            AlertHelper.Text(exception.ToString(),3f);
		}
	}

	/// <summary>
	/// Recursively deletes the current player's whole role folder, pictures and version.ver
	/// included, so the next GetVersionToList recreates a fresh version file.
	/// </summary>
	public static void ClearRolePictureFile() {
		string path = Application.persistentDataPath + "/" + RoleCharacter.GetInstance().RolePlayer.RoleId;
		if (Directory.Exists(path)) {
			DirectoryInfo direction = new DirectoryInfo(path);
			direction.Delete(true);
		}
	}

	public const string POSTFIX = ".jpg";
	
	 /// <summary>
	 /// Reads the first two bytes and concatenates their decimal forms into a token that is parsed
	 /// as a FileExtension value, so bytes 1 and 2 give "12", value 12. A buffer shorter than two
	 /// bytes throws from ReadByte, and that exception is rethrown.
	 /// </summary>
	 public static FileExtension CheckTextFile(byte[] buffer)
     {
         MemoryStream ms = new MemoryStream(buffer);
         BinaryReader br = new BinaryReader(ms);
         string fileToken = "";
         try
         {  
             //例如：255216   
             byte data = br.ReadByte();
             fileToken += data.ToString();
             data = br.ReadByte();             
             fileToken += data.ToString();
             FileExtension fileExtension;
             try
             {
                 fileExtension = (FileExtension)Enum.Parse(typeof(FileExtension), fileToken);
                 // Enum.Parse accepts any numeric string even when no member matches, so this
                 // check maps such values to VALIDFILE.
                 if (!Enum.IsDefined(typeof(FileExtension), fileExtension))
                 {
                     fileExtension = FileExtension.VALIDFILE;
                 }
             }
             catch
             {                
                 fileExtension = FileExtension.VALIDFILE;
             }
             return fileExtension;   
         }
         catch (System.Exception ex)
         {          
             throw ex;
         }
         finally
         {
             if (ms != null)
             {
                 ms.Close();
                 br.Close();
             }
         }        
     }

	/// <summary>
	/// 加载本地文件
	/// </summary>
	/// <param name="path"></param>
	/// <returns></returns>
	public static Texture2D LoadLocalFile(string path)
	{
		if(!File.Exists(path))
		{
			return null;							
		}
		try
		{
			using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
			{
				byte[] buffer;
				fs.Seek(0, SeekOrigin.Begin);
				buffer = new byte[fs.Length];
				fs.Read(buffer, 0, (int)fs.Length);
				
				//创建Texture 
				int width = 800;
				int height = 640;
				// The 800 by 640 size is only a starting point, because LoadImage resizes the
				// texture to the decoded image's dimensions.
				Texture2D texture = new Texture2D(width, height, TextureFormat.RGB24, false);
				bool isLoad = texture.LoadImage(buffer);
				buffer = null;
				if (isLoad)
				{
					return texture;
				}
			}
		}
		catch
		{
			return null;
		}
		return null;
	}

	/// <summary>
	/// Joins persistentDataPath, roleId and name with no extension added, unlike DeletePicture,
	/// which appends POSTFIX.
	/// </summary>
	public static string PictureFilePath(string roleId, string name) {
		return string.Format("{0}/{1}/{2}", Application.persistentDataPath, roleId, name);
	}
}
