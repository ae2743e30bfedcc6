/*
 * Sends a message's written bytes as the body of one HTTP POST and stores the reply body back into
 * the message. The body is a two-byte big-endian command id followed by the first BuffIndex bytes
 * of Buffer. Send starts an async request-stream call, and its callback writes the body and starts
 * the async response call. The response callback copies the reply in with SetBuffer and sets the
 * done flag. Each async stage also has a thread-pool wait that aborts the request and records a
 * timeout after 15 s, then 5 s. The flags are set on worker threads and read by HttpNetwork's
 * per-frame poll, so OverrideUrl must set the URL before Send.
 */
using System.Net;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;
using System.Collections.Generic;
using System;

public class HttpMessage : CustomBufMessage {
	
	private HttpWebRequest hwreq;
	private HttpWebResponse hwresp;
	
	/// <summary>
	/// Holds the most recent failure of any stage; a non-null value is what makes Error true.
	/// </summary>
	private Exception _httpEx;
	private string _wwwUrl;
	
	//为true 表示处理完成
	private bool _done;
	public bool Done {
		get { return _done; }
	}
	
	//为true，表示http 链接出错
	//在HttpNetwork那里，会报错
	public bool Error {
		get { return _httpEx != null; }
	}
	
	public string ErrorInfo {
		get {
			if (_httpEx != null) {
				return _httpEx.ToString();
			}
			return null;
		}
	}
	
	public HttpMessage() {
		
	}

	public void OverrideUrl(string url) {
		_wwwUrl = url;
	}

	public override void InitAsSendMessage() {
		base.InitAsSendMessage();
	}
	
	/// <summary>
	/// Clears the flags so a message taken back from the pool does not report the previous
	/// request's outcome.
	/// </summary>
	protected override void InternalPOReset() {
		base.InternalPOReset();
		_done = false;
		_httpEx = null;
	}
	
	public void Send() {
		_httpEx = null;
		_done = false;
		
		try {
			// A bad URL throws here, and the catch rethrows it so HttpNetwork.SendMessage can put
			// the message in its error list instead of the in-flight list.
			hwreq = WebRequest.Create(_wwwUrl) as HttpWebRequest;
			hwreq.Method = "POST";	
			hwreq.ContentType = "application/octet-stream";
			IAsyncResult ar = hwreq.BeginGetRequestStream(new AsyncCallback(GetRequestStreamCallback), hwreq);
			// If the request stream is not ready within 15000 ms, TimeoutCallback runs once with
			// timedOut true; if the handle is signaled first, it runs with false.
			ThreadPool.RegisterWaitForSingleObject(ar.AsyncWaitHandle, TimeoutCallback, hwreq, 1000 * 15, true);
		} catch (Exception ex) {
			Debug.LogError(ex.ToString());
			throw ex;
		}
	}

	private void GetRequestStreamCallback(IAsyncResult asynchronousResult) {
		HttpWebRequest request = (HttpWebRequest)asynchronousResult.AsyncState;
		
		// End the operation
		Stream postStream;
		try {
			postStream = request.EndGetRequestStream(asynchronousResult);
		} catch (Exception e) {
			Debug.LogError(e.ToString());
			_httpEx = e;
			_done = true;
			return;
		}
		// Only the bytes written so far are sent; e.g. commandId 0x0102 and BuffIndex 3 give the 5
		// bytes 01 02 b0 b1 b2.
		List<byte> list = new List<byte> ();
        byte[] _buffer = new byte[BuffIndex];
        Array.ConstrainedCopy(Buffer, 0, _buffer, 0, BuffIndex);

		list.Add ((byte) ((0xff00 & commandId) >> 8));
		list.Add ((byte) (0xff & commandId));
		list.AddRange (_buffer);
		
		postStream.Write(list.ToArray(), 0, list.Count);
		postStream.Close();
		IAsyncResult ar = hwreq.BeginGetResponse(ResponseCallback, hwreq);
		// The response stage gets its own, shorter 5000 ms wait on the new async handle.
		ThreadPool.RegisterWaitForSingleObject(ar.AsyncWaitHandle, TimeoutCallback, hwreq, 1000 * 5, true);
	}
	
	private void ResponseCallback(IAsyncResult ar) {
		Debug.LogWarning("Http Message ResponseCallback");
		try {
			HttpWebRequest request = (HttpWebRequest)ar.AsyncState;
			HttpWebResponse response = request.EndGetResponse(ar) as HttpWebResponse;
			Stream streamResponse = response.GetResponseStream();
			
			MemoryStream streamRead = new MemoryStream();
			streamResponse.CopyTo(streamRead);
			byte[] responseBytes = streamRead.ToArray();
			
			SetBuffer(responseBytes);
			
			response.Close();
			streamResponse.Close();
		} catch (Exception e) {
			Debug.LogError(e.ToString());
			_httpEx = e;
		}
		// Done is set on both success and failure, so callers must check Error before trusting the
		// buffer.
		_done = true;
	}
	
	/// <summary>
	/// When the wait ends in time, nothing happens; otherwise aborting makes the pending End call
	/// fail, and the failure is recorded as a timeout.
	/// </summary>
	private void TimeoutCallback(object state, bool timedOut) {
		Debug.Log("TimeoutCallback[" + timedOut + "]");
		if (timedOut) {
			HttpWebRequest request = state as HttpWebRequest;
			if (request != null) {
				request.Abort();
			}
			_httpEx = new WebException("Http Time Out");
		}
	}
	
	/// <summary>
	/// Only drops references; it closes no stream or connection.
	/// </summary>
	public void Dispose() {
		if (_httpEx != null) {
			_httpEx = null;
		}
		if (hwresp != null) {
			hwresp = null;
		}
		if (hwreq != null) {
			hwreq = null;
		}
	}
}
