using ProtoChat;

/// <summary>
/// Raised by ChatMessageManager for each routed chat message that is neither a broadcast nor a trumpet.
/// </summary>
public delegate void OnAddChatMessage(C1802_ChatRouteNotifyMessage msg);
