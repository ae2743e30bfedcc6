/*
 * Notify contract that carries only a repeated list of SportsBattleNpcItem at tag 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoSportsBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0732_SportsBattleNpcNotifyMessage")]
	public class C0732_SportsBattleNpcNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0732_SportsBattleNpcNotifyMessage() {}

		/// <summary>
		/// Getter-only list that decoding appends to. Each item is a length-prefixed record holding
		/// just a string roleId, and an empty list leaves the message body empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SportsBattleNpcItem> _npcItem = new global::System.Collections.Generic.List<SportsBattleNpcItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"npcItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SportsBattleNpcItem> npcItem
		{
			get { return _npcItem; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
