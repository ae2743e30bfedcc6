// Stand-in for the Unity engine (UnityEngine.WWW): file:// and http(s) requests done for real; a body makes it a POST.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly WebFetch m_fetch;
        readonly string m_url;
        Texture2D m_texture;
        AssetBundle m_bundle;

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            m_url = url;
            m_fetch = WebFetch.Start(url, postData == null ? "GET" : "POST", postData, headers, 0);
        }

        /// <summary>
        /// Version, hash and crc are ignored and nothing is cached, so each call fetches anew,
        /// unlike Unity's cache.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }
        public static WWW LoadFromCacheOrDownload(string url, int version, uint crc) { return new WWW(url); }
        public static WWW LoadFromCacheOrDownload(string url, Hash128 hash) { return new WWW(url); }
        public static WWW LoadFromCacheOrDownload(string url, Hash128 hash, uint crc) { return new WWW(url); }

        public override bool keepWaiting { get { return !m_fetch.Done; } }
        public bool isDone { get { return m_fetch.Done; } }
        /// <summary>
        /// Only 0 or 1 here, while Unity reports the fraction done.
        /// </summary>
        public float progress { get { return m_fetch.Done ? 1f : 0f; } }
        public float uploadProgress { get { return m_fetch.Done ? 1f : 0f; } }
        public string url { get { return m_url; } }
        public string error { get { return m_fetch.Done ? m_fetch.Error : null; } }
        public byte[] bytes { get { return m_fetch.Done && m_fetch.Data != null ? m_fetch.Data : new byte[0]; } }
        public int bytesDownloaded { get { return bytes.Length; } }
        public string text
        {
            get
            {
                byte[] b = bytes;
                int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, skip, b.Length - skip);
            }
        }
        public Dictionary<string, string> responseHeaders { get { return m_fetch.Done ? m_fetch.ResponseHeaders : new Dictionary<string, string>(); } }
        public Texture2D texture
        {
            get
            {
                if (m_texture == null) { m_texture = new Texture2D(2, 2); LoadImageIntoTexture(m_texture); }
                return m_texture;
            }
        }
        public Texture2D textureNonReadable { get { return texture; } }
        public AssetBundle assetBundle
        {
            get
            {
                if (m_bundle == null && m_fetch.Done && m_fetch.Error == null)
                    m_bundle = m_fetch.LocalPath != null ? AssetBundle.LoadFromFile(m_fetch.LocalPath) : AssetBundle.LoadFromMemory(m_fetch.Data);
                return m_bundle;
            }
        }
        /// <summary>
        /// Makes a clip with no samples whatever was downloaded, while Unity decodes the downloaded
        /// audio.
        /// </summary>
        public AudioClip GetAudioClip() { return AudioClip.Create(m_url, 0, 1, 44100, false); }
        public AudioClip GetAudioClip(bool threeD) { return GetAudioClip(); }
        public AudioClip GetAudioClip(bool threeD, bool stream) { return GetAudioClip(); }
        public AudioClip GetAudioClip(bool threeD, bool stream, AudioType audioType) { return GetAudioClip(); }
        public void LoadImageIntoTexture(Texture2D tex) { if (m_fetch.Done && m_fetch.Data != null) tex.LoadImage(m_fetch.Data); }

        public static string EscapeURL(string s) { return EscapeURL(s, Encoding.UTF8); }
        /// <summary>
        /// The encoding is ignored here and UTF-8 is always used, unlike Unity, which escapes in
        /// the given encoding.
        /// </summary>
        public static string EscapeURL(string s, Encoding e) { return s == null ? null : Uri.EscapeDataString(s).Replace("%20", "+"); }
        public static string UnEscapeURL(string s) { return s == null ? null : Uri.UnescapeDataString(s.Replace("+", " ")); }
        public static string UnEscapeURL(string s, Encoding e) { return UnEscapeURL(s); }

        public void Dispose() { }
    }

    public class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_fields = new List<KeyValuePair<string, string>>();
        public Dictionary<string, string> headers { get; } = new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } };
        public void AddField(string fieldName, string value) { m_fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
        /// <summary>
        /// Sends the bytes as a Base64 text field of the URL-encoded form, whereas Unity switches
        /// the form to multipart/form-data.
        /// </summary>
        public void AddBinaryData(string fieldName, byte[] contents) { AddField(fieldName, Convert.ToBase64String(contents)); }
        public byte[] data
        {
            get
            {
                var sb = new StringBuilder();
                foreach (var kv in m_fields)
                {
                    if (sb.Length > 0) sb.Append('&');
                    sb.Append(WWW.EscapeURL(kv.Key)).Append('=').Append(WWW.EscapeURL(kv.Value));
                }
                return Encoding.UTF8.GetBytes(sb.ToString());
            }
        }
    }
}
