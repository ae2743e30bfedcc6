/*
 * Offers the network interface with no transport: sent messages go straight to a handler supplied
 * at Startup. The handler can feed replies back through AcceptMessage, which queues them in
 * _receivedMessages. Connect does nothing. The network itself implements the handler interface, so
 * passing it to Startup loops each sent message into its own received list. Messages are pooled
 * OfflineMessage instances.
 */
using UnityEngine;

/// <summary>
/// 单机游戏的网络接口
/// </summary>
public class OfflineNetwork: AbstractNetwork, IOfflineMessageHandler {

	private IOfflineMessageHandler mHandler;
	private MessageFactoryBase<OfflineMessage> mMessageFactory = new MessageFactoryBase<OfflineMessage>();

	public OfflineNetwork() {

	}
	
	/// <summary>
	/// 建立连接
	/// </summary>
	/// <param name="param">参数</param>
	public override void Connect(string param) {
	}

	/// <summary>
	/// 连接过后的通知
	/// </summary>
	/// <param name="param">参数</param>
	public override void Startup(object param) {
		base.Startup(param);
		// A param that is not a handler leaves mHandler as it was. If no handler was ever set,
		// each send is logged as an error and the message is dropped.
		if (param is IOfflineMessageHandler) {
            mHandler = param as IOfflineMessageHandler;
		}
	}

	/// <summary>
	/// 直接将消息传回给客户端处理。
	/// </summary>
	/// <param name="message">FrameMessage.</param>
	public override void SendMessage(MessageBase message) {
		SLog.Warnning(this, "SendMessage[" + message.commandId + "]");
		if (mHandler != null) {
			mHandler.AcceptMessage(message);
			return;
		}
		SLog.Error(this, "Message [" + message.commandId + "] Send Failed! Network has NO handler");
	}

	public void AcceptMessage(MessageBase message) {
		// Used both when the network is its own handler and by an outside handler returning
		// replies.
		_receivedMessages.Add(message);
	}

	/// <summary>
	/// 异常处理
	/// </summary>
	/// <param name="e">Exception</param>
	public override void HandleMsgProcessException(System.Exception e) {
		SLog.Exception(this, e);
	}

	public override void RecycleMessage(MessageBase message) {
		mMessageFactory.PutToPool(message as OfflineMessage);
	}

	public override MessageBase GetMessage(short commandId) {
		OfflineMessage msg = mMessageFactory.getSendMessage();
		msg.Init(commandId);
		return msg;
	}

	public override bool CanProcessCheck() {
		return true;
	}
}
