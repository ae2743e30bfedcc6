/*
 * Keeps two in-memory least-recently-used texture caches keyed by role id, one for small and one
 * for big pictures. The fields are static, so every instance shares them. SavePicture inserts
 * entries and evicts from the front of the name list, TryGetPicture moves a hit to the back, and
 * RemovePictureByID drops an id from both caches. PictureFilePath builds a per-day disk path from
 * the date-based Version.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using Albenor.Commons.Network;
using LitJson;

namespace PictureUtils
{
    public class PictureUtils
    {
        public const string POSTFIX = ".jpg";
        public PictureUtils()
        {
        }

        /// <summary>
        /// 缓存图片名称的数组
        /// </summary>
        private static List<string> cachSmallPictureNameList = new List<string>();
        /// <summary>
        /// 缓存图片的字典，以roleID为索引 键是roleId 值是Texture
        /// </summary>
        private static Dictionary<string, Texture2D> cachSmallPictureDic = new Dictionary<string, Texture2D>();

        /// <summary>
        /// Each name list orders ids from least to most recently used, and the code keeps every
        /// list holding the same ids as its dictionary.
        /// </summary>
        private static List<string> cachBigPictureNameList = new List<string>();

        private static Dictionary<string, Texture2D> cachBigPictureDic = new Dictionary<string, Texture2D>();

        /// <summary>
        /// Zero means not yet computed. Version fills it once, so the value stays the same for the
        /// rest of the process, even past midnight.
        /// </summary>
        private static int versionDay = 0;

        private static int Version
        {
            get
            {
                if (versionDay == 0)
                {
                    // Computes Year*10000 + Month*100 + Day, so month 3 and day 5 end the number
                    // in 0305.
                    versionDay = DateTime.Now.Date.Year * 10000 + DateTime.Now.Date.Month * 100 + DateTime.Now.Date.Day;
                }
                return versionDay;
            }
        }

        public static void RemovePictureByID(string roleID)
        {
            if (cachSmallPictureDic.ContainsKey(roleID))
            {
                cachSmallPictureDic.Remove(roleID);
            }
            if (cachBigPictureDic.ContainsKey(roleID))
            {
                cachBigPictureDic.Remove(roleID);
            }

            if (cachSmallPictureNameList.Contains(roleID))
            {
                cachSmallPictureNameList.Remove(roleID);
            }
            if (cachBigPictureNameList.Contains(roleID))
            {
                cachBigPictureNameList.Remove(roleID);
            }
        }
        /// <summary>
        /// 尝试获取图片
        /// </summary>
        /// <param name="roleId"></param>
        /// <param name="big"></param>
        /// <returns></returns>
        public Texture2D TryGetPicture(string roleId, bool big)
        {
            Texture2D texture = null;

            List<string> cachPictureNameList = cachSmallPictureNameList;

            Dictionary<string, Texture2D> cachPictureDic = cachSmallPictureDic;

            if (big)
            {
                cachPictureNameList = cachBigPictureNameList;
                cachPictureDic = cachBigPictureDic;
            }

            if (cachPictureDic.ContainsKey(roleId))
            {
                texture = cachPictureDic[roleId];
                // Moving the hit to the end of the list marks it most recently used, so
                // SavePicture evicts it last.
                int index = cachPictureNameList.FindIndex(o => o.Equals(roleId));
                cachPictureNameList.RemoveAt(index);
                cachPictureNameList.Add(roleId);
            }
            return texture;
        }



        private System.Collections.IEnumerator LoadPicture(string path, Texture2D outPic)
        {
            string filePath = "file:///" + path.Replace('/', '\\');
            var picWWW = new WWW(filePath);
            yield return picWWW;
            if (outPic != null)
                picWWW.LoadImageIntoTexture(outPic);
        }


        /// <summary>
        /// 保存图片
        /// </summary>
        /// <param name="texture"></param>
        public void SavePicture(string roleId, bool big, Texture2D texture)
        {
            try
            {
                List<string> cachPictureNameList = cachSmallPictureNameList;
                Dictionary<string, Texture2D> cachPictureDic = cachSmallPictureDic;

                if (big)
                {
                    cachPictureNameList = cachBigPictureNameList;
                    cachPictureDic = cachBigPictureDic;
                }


                // Removing an existing entry first makes a re-save move the id to the back instead
                // of adding a duplicate key.
                if (cachPictureDic.ContainsKey(roleId))
                {
                    cachPictureNameList.Remove(roleId);
                    cachPictureDic.Remove(roleId);
                }

                // Eviction runs before the add, so a cache peaks at one over its limit. With 30
                // small entries the loop does nothing and the add makes 31; the next save trims to
                // 30 and adds back to 31.
                while (cachPictureNameList.Count > (big ? 10 : 30))
                {
                    string id = cachPictureNameList[0];
                    cachPictureNameList.Remove(id);
                    cachPictureDic.Remove(id);

                }
                cachPictureNameList.Add(roleId);
                cachPictureDic.Add(roleId, texture);


            }
            catch (Exception e)
            {
                Debug.LogError(e.ToString());
            }
        }

        public static string PictureFilePath(string roleId, bool big)
        {
			// Gives persistentDataPath/Version/L or S/roleId.png, so each day's pictures go to a
			// new folder.
			return string.Format("{0}/{1}/{2}/{3}.png", Application.persistentDataPath, Version, big ? "L" : "S", roleId);
        }
    }
}
