using UnityEngine;
using System;
using System.Collections.Generic;


/**
 * @brief SimpleWWW网络: 每条消息是一次WWW请求(POST), 发往Connect给定的地址, 服务器回复后即断开
 */
public class SimpleWWWNetwork : AbstractNetwork {

	private string mURL;
	private MessageFactoryBase<SimpleWWWMessage> _msgFactory = new MessageFactoryBase<SimpleWWWMessage>();

	//正在等待回复的请求
	protected List<SimpleWWWMessage> _requestList = new List<SimpleWWWMessage>();
	//出错的请求, 每帧报告一次后清空
	protected List<SimpleWWWMessage> errorMessageList = new List<SimpleWWWMessage>();

	public SimpleWWWNetwork() {
	}

	//记录请求地址, 之后取出的消息都发往这里
	public override void Connect(string param) {
		mURL = param;
	}

	public SimpleWWWMessage GetMessage() {
		SimpleWWWMessage msg = _msgFactory.getSendMessage();
		msg.OverrideUrl(mURL);
		return msg;
	}

	public override MessageBase GetMessage(short commandId) {
		SimpleWWWMessage msg = GetMessage();
		msg.Init(commandId);
		return msg;
	}

	public override void SendMessage(MessageBase message) {
		SimpleWWWMessage wwwMsg = message as SimpleWWWMessage;
		try {
			wwwMsg.Send();
			_requestList.Add(wwwMsg);
		} catch (Exception e) {
			Debug.LogError(e.ToString());
			errorMessageList.Add(wwwMsg);
		}
	}

	public override void HandleMsgProcessException(Exception e) {
		Debug.LogError(e.ToString());
	}

	public override void RecycleMessage(MessageBase message) {
		SimpleWWWMessage wwwMsg = message as SimpleWWWMessage;
		_requestList.Remove(wwwMsg);
		wwwMsg.Dispose();
		_msgFactory.PutToPool(wwwMsg);
	}

	public override bool CanProcessCheck() {
		return true;
	}

	//每帧检查请求: 完成的交给监听者, 出错的报告MissConnection
	public override void FrameUpdate(float deltaTime) {
		foreach (SimpleWWWMessage curMessage in _requestList.ToArray()) {
			if (curMessage.Error) {
				errorMessageList.Add(curMessage);
				_requestList.Remove(curMessage);
			} else if (curMessage.Done) {
				_requestList.Remove(curMessage);
				_receivedMessages.Add(curMessage);
			}
		}

		if (errorMessageList.Count > 0) {
			foreach (SimpleWWWMessage wwwMsg in errorMessageList) {
				Debug.LogError(wwwMsg.ErrorInfo);
			}
			errorMessageList.Clear();
			InvokeOnNetworkEvent(NetworkEventType.MissConnection, null);
		}
		base.FrameUpdate(deltaTime);
	}
}
