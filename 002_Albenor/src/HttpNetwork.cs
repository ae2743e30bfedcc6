/*
 * Sends each message as its own HTTP POST to the URL given to Connect, and during the frame update
 * turns finished requests into received messages. SendMessage starts the request and tracks it in
 * _httpRequestList, or puts it in errorMessageList if Send throws. FrameUpdate polls every tracked
 * message. Failed ones raise one MissConnection event, are logged and go back to the pool.
 * Completed ones are added to _receivedMessages. Messages come from and return to a
 * MessageFactoryBase pool.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


/**
 * @brief http网络
 */
public class HttpNetwork : AbstractNetwork {

	
	private string mURL;
	private MessageFactoryBase<HttpMessage> _msgFactory = new MessageFactoryBase<HttpMessage>();
	
	//记录当前正在中转的消息包
	protected List<HttpMessage> _httpRequestList = new List<HttpMessage>(); 
	//Error message and messages met timeout 
	protected List<HttpMessage> errorMessageList = new List<HttpMessage>();
	/**
	 * @brief 构造方法
	 */
	public HttpNetwork() {
		
	}
	
	//建立连接
	public override void Connect(string param) {
		mURL = param;
	}
	
	public override MessageBase GetMessage(short commandId) {
		MessageBase msg = _msgFactory.getSendMessage();
		msg.Init(commandId);
		return msg;
	}
	
	//将messages中的消息发送
	public override void SendMessage(MessageBase message) {
		HttpMessage httpMsg = message as HttpMessage;
		httpMsg.OverrideUrl(mURL);
		try {
			httpMsg.Send();
			_httpRequestList.Add(httpMsg);
		}catch(Exception) {
			errorMessageList.Add(httpMsg);
		}
		
	}

	public override void HandleMsgProcessException(Exception e){
		Debug.LogError(e.ToString());
	}
	
	/// <summary>
	/// List.Remove does nothing if the message is not tracked, so recycling a message that failed
	/// in Send still works.
	/// </summary>
	public override void RecycleMessage(MessageBase message) {
		HttpMessage hMessage = message as HttpMessage;
		_httpRequestList.Remove(hMessage);
		hMessage.Dispose();
		_msgFactory.PutToPool(hMessage);
	}
	
	public override bool CanProcessCheck(){
		return true;
	}
	
	//每帧调用update
	public override void FrameUpdate(float deltaTime) {
		//检查所有的消息是否有报错
		//检查所有的消息是否有返回	
		foreach (HttpMessage curMessage in _httpRequestList) {
			// Error is checked before Done, so a message that both finished and recorded an
			// exception is treated as failed. A completed message stays tracked until
			// RecycleMessage removes it.
			if (curMessage.Error) {
				errorMessageList.Add(curMessage);
			}else if (curMessage.Done) {
				_receivedMessages.Add(curMessage);
			}
		}
		
		//Error Handler
		if (errorMessageList.Count > 0) {
			// Raised once per frame with a null payload, however many messages failed.
			InvokeOnNetworkEvent(NetworkEventType.MissConnection, null);
		}
		
		//Debug 过程
		foreach (HttpMessage hMessage in errorMessageList) {
			Debug.LogError(hMessage.ErrorInfo);
			// Recycling inside this loop is allowed because it walks errorMessageList, while
			// RecycleMessage removes only from _httpRequestList.
			RecycleMessage(hMessage);
		}
		errorMessageList.Clear();
		base.FrameUpdate(deltaTime);
	}
}
