/*
 * Sends a signed, form-encoded command to a list of hosts on a thread-pool thread and decodes the
 * JSON reply into T. Each attempt builds its URL with GetUrl and its body with ConvertPostParams,
 * then reads the reply with ReadJson and passes it to an IDecoder. JsonDecoder is the default and
 * uses Unity's JsonUtility. The outcome, a decoded Result or an Error string, is stored on an
 * HttpAsyncResult. That result is marked done and its callback is passed to
 * Executors.RunOnCoroutineNoReturn.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Albenor;
using Albenor.Commons.Bundles;
using Albenor.Commons.Execution;
using System.Security.Cryptography;

namespace Albenor
{
    public class JsonDecoder<T> : IDecoder<T>
    {
        public T Decode(String input)
        {
            return UnityEngine.JsonUtility.FromJson<T>(input);
        }
    }
}

namespace Albenor {
	public class AsyncHttpClient {
        /// <summary>
        /// Wraps the base callback in a coroutine handed to Executors.RunOnCoroutineNoReturn, so
        /// callbacks are not invoked straight from the worker thread that finishes the request.
        /// </summary>
        class HttpAsyncResult<T> : AsyncResult<T>{
             public override void RaiseOnCallback()
             {
                 Executors.RunOnCoroutineNoReturn (DoCallback ());
             }

             protected System.Collections.IEnumerator DoCallback(){
                 base.RaiseOnCallback ();
                 yield break;
             }
        }

        /// <summary>
        /// One static MD5 instance is shared by all clients, and a hash instance cannot compute
        /// concurrently, so ConvertPostParams locks it around each use.
        /// </summary>
        protected static MD5 md5 = new MD5CryptoServiceProvider();
		private List<string> hosts = new List<string>();
		private string service = "service";
		private int appId, channelId;
		private string signKey;
		private string acceptLanguage = "zh-cn";

		public AsyncHttpClient(string[] hosts, int appId, int channelId, string signKey) : this(hosts, appId, channelId, signKey, null) {}
		public AsyncHttpClient(string[] hosts, int appId, int channelId, string signKey, string acceptLanguage) {
			this.hosts.AddRange(hosts);
			this.appId = appId;
			this.channelId = channelId;
			this.signKey = signKey;
			// A null or empty language falls back to the same "zh-cn" default as the field.
			this.acceptLanguage = string.IsNullOrEmpty(acceptLanguage) ? "zh-cn" : acceptLanguage;
		}

		protected string ConvertPostParams(int commandId, Dictionary<string, object> parameters) {
			string jsonStr = parameters != null ? SimpleJson.SimpleJson.SerializeObject(parameters) : string.Empty;
			// The sign is the lowercase hex MD5 of the fields with the key appended, and the key
			// itself is never sent. For example, commandId 5, appId 1, channelId 2 and no
			// parameters hash "commandId=5&appId=1&channelId=2&data=&key=" plus signKey.
			string sourceStr = string.Format ("commandId={0}&appId={1}&channelId={2}&data={3}&key={4}", commandId, appId, channelId, jsonStr, signKey);
            string signStr;
            lock (md5) {
                signStr = BitConverter.ToString (md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes (sourceStr))).Replace ("-", string.Empty).ToLower ();
            }
						return string.Format ("commandId={0}&appId={1}&channelId={2}&data={3}&sign={4}", commandId, appId, channelId, jsonStr, signStr);
		}

		protected string GetUrl(int commandId, int index) {
			// The index wraps around the host list, so with three hosts an index of 4 selects
			// hosts[1].
			return string.Format ("http://{0}/{1}/{2}/{3}/{4}", hosts[index % hosts.Count], service, commandId, appId, channelId);
		}

		/// <summary>
		/// Returns an empty string for a null response or a ContentLength of 0. An unknown length
		/// (-1) reads until the stream ends. Otherwise at most ContentLength bytes are read in 8 KB
		/// chunks and decoded as UTF-8.
		/// </summary>
		protected string ReadJson(WebResponse response){
			if (response == null || response.ContentLength == 0) {
				return string.Empty;
			}
			using (Stream stream = response.GetResponseStream())
			using (MemoryStream body = new MemoryStream()) {
				byte[] chunk = new byte[8192];
				long remaining = response.ContentLength < 0 ? long.MaxValue : response.ContentLength;
				int read;
				while (remaining > 0 && (read = stream.Read(chunk, 0, (int)Math.Min(remaining, (long)chunk.Length))) > 0) {
					body.Write(chunk, 0, read);
					remaining -= read;
				}
				return System.Text.Encoding.UTF8.GetString(body.ToArray());
			}
		}

		/// <summary>
		/// 支持Json格式+Form格式 <see cref="http://127.0.0.1:8080/swagger-ui/index.html" />.
		/// </summary>
		public IAsyncResult<T> Post<T>(int commandId, Dictionary<string, object> parameters) {
			return Post<T>(commandId, parameters, new JsonDecoder<T>());
		}

		/// <summary>
		/// 支持Json格式+Form格式 <see cref="http://127.0.0.1:8080/swagger-ui/index.html" />.
		/// </summary>
		public IAsyncResult<T> Post<T>(int commandId, Dictionary<string, object> parameters, IDecoder<T> decoder) {
			HttpAsyncResult<T> aResult = new HttpAsyncResult<T> ();

			System.Threading.ThreadPool.QueueUserWorkItem (state => {
				HttpAsyncResult<T> asyncResult = (HttpAsyncResult<T>)state;					

				try {
					// Hosts are tried in order and the first success breaks out of the loop. If
					// the host list is empty, the loop never runs, so Result stays default and
					// Error stays null.
					for (int i = 0; i <= hosts.Count - 1; i++) {
						try {
							string remoteUri = GetUrl (commandId, i);									
							HttpWebRequest httpWebRequest = (HttpWebRequest) WebRequest.Create (new Uri (remoteUri));
							httpWebRequest.Method = "POST";					
							httpWebRequest.Headers.Add ("Accept-Language", acceptLanguage);

							var u = System.Text.Encoding.UTF8.GetBytes (ConvertPostParams (commandId, parameters));
							httpWebRequest.ContentType = "application/x-www-form-urlencoded";
							httpWebRequest.ContentLength = u.Length;
							using (Stream stream = httpWebRequest.GetRequestStream()) {
								stream.Write(u, 0, u.Length);
							}

							using (WebResponse response = httpWebRequest.GetResponse()) {
								string json = ReadJson(response);
								if (string.IsNullOrEmpty(json)) {
									// An empty body counts as a failure so that the next host is
									// tried.
									throw new Exception ();
								}
								asyncResult.Result = decoder.Decode (json);
								asyncResult.Error = null;
							};
							break;
						} catch (Exception e) {
							// Failures are swallowed for every host except the last, whose
							// exception goes to the outer handlers.
							if (i >= hosts.Count - 1) {
								throw e;
							}
						}
					}
				} catch (WebException e) {
					// A WebException can still carry a server body. If it does, that body is
					// decoded as the Result and Error is not set in this branch.
					string json = ReadJson (e.Response);
					if (!string.IsNullOrEmpty (json)) {
						asyncResult.Result = decoder.Decode (json);
					} else {
						asyncResult.Result = default(T);
						asyncResult.Error = string.IsNullOrEmpty (e.Message) ? "WebException" : e.Message;
					}
				} catch (Exception e) {
					asyncResult.Result = default(T);
					asyncResult.Error = string.IsNullOrEmpty (e.Message) ? "Exception" : e.Message;
				} finally {					
					// Runs on every path, so callers waiting on IsDone or the callback are always
					// released.
					asyncResult.IsDone = true;
					asyncResult.RaiseOnCallback ();
				}				
			}, aResult);
			
			return aResult;
		}
	}
}
