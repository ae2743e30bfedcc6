// Stand-in for the Unity engine (UnityEngine.Networking): UnityWebRequest and its handlers, with file:// and http(s) done for real.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine.Networking
{
    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
    }

    public class DownloadHandler : IDisposable
    {
        internal byte[] m_data;
        internal string m_local;
        internal virtual void Received(byte[] data, string localPath) { m_data = data; m_local = localPath; }
        public byte[] data { get { return m_data; } }
        public string text
        {
            get
            {
                if (m_data == null) return null;
                int skip = m_data.Length >= 3 && m_data[0] == 0xEF && m_data[1] == 0xBB && m_data[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_data, skip, m_data.Length - skip);
            }
        }
        public bool isDone { get; internal set; }
        public void Dispose() { }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
        public static string GetContent(UnityWebRequest www) { return www.downloadHandler.text; }
    }

    public sealed class DownloadHandlerTexture : DownloadHandler
    {
        Texture2D m_texture;
        public DownloadHandlerTexture() { }
        public DownloadHandlerTexture(bool readable) { }
        public Texture2D texture
        {
            get
            {
                if (m_texture == null && m_data != null) { m_texture = new Texture2D(2, 2); m_texture.LoadImage(m_data); }
                return m_texture;
            }
        }
        public static Texture2D GetContent(UnityWebRequest www) { return ((DownloadHandlerTexture)www.downloadHandler).texture; }
    }

    public sealed class DownloadHandlerAssetBundle : DownloadHandler
    {
        AssetBundle m_bundle;
        /// <summary>
        /// The url and crc arguments are ignored, so no CRC check is made on the data, unlike
        /// Unity.
        /// </summary>
        public DownloadHandlerAssetBundle(string url, uint crc) { }
        public DownloadHandlerAssetBundle(string url, uint version, uint crc) { }
        public DownloadHandlerAssetBundle(string url, Hash128 hash, uint crc) { }
        public AssetBundle assetBundle
        {
            get
            {
                if (m_bundle == null && m_data != null) m_bundle = m_local != null ? AssetBundle.LoadFromFile(m_local) : AssetBundle.LoadFromMemory(m_data);
                return m_bundle;
            }
        }
        public static AssetBundle GetContent(UnityWebRequest www) { return ((DownloadHandlerAssetBundle)www.downloadHandler).assetBundle; }
    }

    public class UploadHandler : IDisposable
    {
        internal byte[] m_data;
        public byte[] data { get { return m_data; } }
        public string contentType { get; set; }
        public void Dispose() { }
    }

    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data) { m_data = data; }
    }

    public class UnityWebRequest : IDisposable
    {
        public const string kHttpVerbGET = "GET";
        public const string kHttpVerbPOST = "POST";
        public const string kHttpVerbPUT = "PUT";
        public const string kHttpVerbDELETE = "DELETE";
        public const string kHttpVerbHEAD = "HEAD";

        readonly Dictionary<string, string> m_headers = new Dictionary<string, string>();
        WebFetch m_fetch;
        UnityWebRequestAsyncOperation m_op;

        public UnityWebRequest() { }
        public UnityWebRequest(string url) { this.url = url; }
        public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }
        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
        {
            this.url = url; this.method = method; this.downloadHandler = downloadHandler; this.uploadHandler = uploadHandler;
        }

        public string url { get; set; }
        public string method { get; set; } = kHttpVerbGET;
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public int timeout { get; set; }
        /// <summary>
        /// This limit is never handed to WebFetch, so it has no effect in this stub, while Unity
        /// stops after this many redirects.
        /// </summary>
        public int redirectLimit { get; set; } = 32;
        public bool chunkedTransfer { get; set; }
        public bool disposeDownloadHandlerOnDispose { get; set; } = true;
        public bool disposeUploadHandlerOnDispose { get; set; } = true;
        public bool isDone { get { return m_op != null && m_op.isDone; } }
        public bool isNetworkError { get { return isDone && m_fetch.Error != null && m_fetch.Code == 0; } }
        public bool isHttpError { get { return isDone && m_fetch.Code >= 400; } }
        public bool isError { get { return isNetworkError; } }
        public string error { get { return isDone ? m_fetch.Error : null; } }
        public long responseCode { get { return isDone ? m_fetch.Code : -1; } }
        /// <summary>
        /// Only ever 0 or 1 here; Unity reports partial progress while the transfer runs.
        /// </summary>
        public float downloadProgress { get { return isDone ? 1f : 0f; } }
        public float uploadProgress { get { return isDone ? 1f : 0f; } }
        public ulong downloadedBytes { get { return isDone && m_fetch.Data != null ? (ulong)m_fetch.Data.Length : 0ul; } }

        public void SetRequestHeader(string name, string value) { m_headers[name] = value; }
        public string GetRequestHeader(string name) { return m_headers.TryGetValue(name, out string v) ? v : null; }
        public string GetResponseHeader(string name) { return isDone && m_fetch.ResponseHeaders.TryGetValue(name.ToUpperInvariant(), out string v) ? v : null; }
        public Dictionary<string, string> GetResponseHeaders() { return isDone ? m_fetch.ResponseHeaders : null; }

        public UnityWebRequestAsyncOperation Send() { return SendWebRequest(); }
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            // A second send hands back the first operation in this stub; Unity refuses a request
            // that was already sent.
            if (m_op != null) return m_op;
            if (uploadHandler != null && uploadHandler.contentType != null && !m_headers.ContainsKey("Content-Type")) m_headers["Content-Type"] = uploadHandler.contentType;
            m_fetch = WebFetch.Start(url, method, uploadHandler?.data, m_headers, timeout);
            m_op = new UnityWebRequestAsyncOperation { webRequest = this };
            m_op.Pending = () =>
            {
                if (!m_fetch.Done) return false;
                if (downloadHandler != null) { downloadHandler.Received(m_fetch.Data, m_fetch.LocalPath); downloadHandler.isDone = true; }
                return true;
            };
            return m_op;
        }
        /// <summary>
        /// Does nothing in this stub; Unity cancels the transfer in flight.
        /// </summary>
        public void Abort() { }
        /// <summary>
        /// Does nothing here, so the disposeDownloadHandlerOnDispose and
        /// disposeUploadHandlerOnDispose flags have no effect, unlike in Unity.
        /// </summary>
        public void Dispose() { }

        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null); }
        public static UnityWebRequest Delete(string uri) { return new UnityWebRequest(uri, kHttpVerbDELETE); }
        public static UnityWebRequest Head(string uri) { return new UnityWebRequest(uri, kHttpVerbHEAD); }
        public static UnityWebRequest GetTexture(string uri) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerTexture(), null); }
        public static UnityWebRequest GetTexture(string uri, bool nonReadable) { return GetTexture(uri); }
        public static UnityWebRequest GetAssetBundle(string uri) { return GetAssetBundle(uri, 0u); }
        public static UnityWebRequest GetAssetBundle(string uri, uint crc) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerAssetBundle(uri, crc), null); }
        /// <summary>
        /// The version and hash are dropped, so nothing is cached, unlike Unity, which uses them
        /// for its bundle cache.
        /// </summary>
        public static UnityWebRequest GetAssetBundle(string uri, uint version, uint crc) { return GetAssetBundle(uri, crc); }
        public static UnityWebRequest GetAssetBundle(string uri, Hash128 hash, uint crc) { return GetAssetBundle(uri, crc); }
        public static UnityWebRequest Put(string uri, byte[] bodyData) { return new UnityWebRequest(uri, kHttpVerbPUT, new DownloadHandlerBuffer(), new UploadHandlerRaw(bodyData)); }
        public static UnityWebRequest Put(string uri, string bodyData) { return Put(uri, Encoding.UTF8.GetBytes(bodyData)); }
        public static UnityWebRequest Post(string uri, string postData)
        {
            var r = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(Encoding.UTF8.GetBytes(WWW.EscapeURL(postData))));
            r.uploadHandler.contentType = "application/x-www-form-urlencoded";
            return r;
        }
        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            var r = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(formData.data));
            r.uploadHandler.contentType = "application/x-www-form-urlencoded";
            return r;
        }
        public static string EscapeURL(string s) { return WWW.EscapeURL(s); }
        public static string UnEscapeURL(string s) { return WWW.UnEscapeURL(s); }
    }
}
