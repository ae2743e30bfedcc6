/*
 * Reply listing hint ids as plain integers; C1171_HintAddNotifyMessage and
 * C1172_HintRemoveNotifyMessage each carry a single hintId of the same type.
 */
namespace ProtoHint
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1170_HintListRespMessage")]
	public class C1170_HintListRespMessage : global::ProtoBuf.IExtensible
	{
		public C1170_HintListRespMessage() {}

		private readonly global::System.Collections.Generic.List<int> _hintIds = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Without IsPacked, each id is written as its own field-1 tag and varint, so three ids
		/// cost at least six bytes; duplicates are kept as sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"hintIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> hintIds
		{
			get { return _hintIds; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
