/*
 * Response message that carries a repeated list of TrainBaseItem entries under tag 1. Unknown
 * fields read from the wire are held in the extension object, so they survive re-serialization.
 */
using System;
using System.Collections.Generic;
namespace ProtoTrain
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1755_TrainListRespMessage")]
	public class C1755_TrainListRespMessage : global::ProtoBuf.IExtensible
	{
		public C1755_TrainListRespMessage() {}

		/// <summary>
		/// The list is created once and has no setter, so decoding appends into it. An empty list
		/// puts nothing on the wire.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TrainBaseItem> _baseItems = new global::System.Collections.Generic.List<TrainBaseItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"baseItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TrainBaseItem> baseItems
		{
			get { return _baseItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
