// Stand-in for the Unity engine: the transfer under WWW and UnityWebRequest - file:// and plain paths read from disk, http(s) through System.Net, off the main thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;

namespace UnityEngine
{
    internal sealed class WebFetch
    {
        internal volatile bool Done;
        internal byte[] Data;
        internal string Error;
        internal long Code;
        internal Dictionary<string, string> ResponseHeaders = new Dictionary<string, string>();
        internal string LocalPath;

        internal static string LocalFile(string url)
        {
            if (url == null) return null;
            if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) return Uri.UnescapeDataString(url.Substring(7)).Replace("\\", "/");
            if (url.StartsWith("/") || (url.Length > 2 && url[1] == ':')) return url;
            if (url.Contains("://")) return null;
            return url;
        }

        internal static WebFetch Start(string url, string method, byte[] body, IDictionary<string, string> headers, int timeoutSeconds)
        {
            var f = new WebFetch();
            string local = LocalFile(url);
            if (local != null)
            {
                f.LocalPath = local;
                try
                {
                    if (Directory.Exists(local)) f.Data = new byte[0];
                    else f.Data = File.ReadAllBytes(local);
                    f.Code = 200;
                }
                catch (Exception e) { f.Error = e is FileNotFoundException || e is DirectoryNotFoundException ? "Cannot open file: " + local : e.Message; }
                f.Done = true;
                return f;
            }
            ThreadPool.QueueUserWorkItem(_ => f.Run(url, method, body, headers, timeoutSeconds));
            return f;
        }

        void Run(string url, string method, byte[] body, IDictionary<string, string> headers, int timeoutSeconds)
        {
            try
            {
                var req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = method;
                if (timeoutSeconds > 0) req.Timeout = req.ReadWriteTimeout = timeoutSeconds * 1000;
                if (headers != null)
                    foreach (var kv in headers)
                    {
                        if (string.Equals(kv.Key, "Content-Type", StringComparison.OrdinalIgnoreCase)) req.ContentType = kv.Value;
                        else if (string.Equals(kv.Key, "User-Agent", StringComparison.OrdinalIgnoreCase)) req.UserAgent = kv.Value;
                        else if (string.Equals(kv.Key, "Accept", StringComparison.OrdinalIgnoreCase)) req.Accept = kv.Value;
                        else req.Headers[kv.Key] = kv.Value;
                    }
                if (body != null && method != "GET")
                {
                    if (req.ContentType == null) req.ContentType = "application/x-www-form-urlencoded";
                    req.ContentLength = body.Length;
                    using (Stream s = req.GetRequestStream()) s.Write(body, 0, body.Length);
                }
                HttpWebResponse resp;
                try { resp = (HttpWebResponse)req.GetResponse(); }
                catch (WebException e) when (e.Response is HttpWebResponse r) { resp = r; }
                using (resp)
                {
                    Code = (long)resp.StatusCode;
                    foreach (string key in resp.Headers.AllKeys) ResponseHeaders[key.ToUpperInvariant()] = resp.Headers[key];
                    using (Stream s = resp.GetResponseStream())
                    using (var ms = new MemoryStream())
                    {
                        s.CopyTo(ms);
                        Data = ms.ToArray();
                    }
                    if (Code >= 400) Error = (int)Code + " " + resp.StatusDescription;
                }
            }
            catch (Exception e)
            {
                Error = e.Message;
            }
            Done = true;
        }
    }
}
