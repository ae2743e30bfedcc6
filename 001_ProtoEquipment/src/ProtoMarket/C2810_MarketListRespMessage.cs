/*
 * Response message holding a repeated list of MarketListItem entries plus three optional scalars:
 * selectId, closeEvent and panelType. The list is read-only and created with the object, so it is
 * never null, and protobuf-net fills it by appending each entry it reads.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2810_MarketListRespMessage")]
	public class C2810_MarketListRespMessage : global::ProtoBuf.IExtensible
	{
		public C2810_MarketListRespMessage() {}

		/// <summary>
		/// Deserializing into an existing instance appends to the items already here rather than
		/// replacing them; an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MarketListItem> _marketList = new global::System.Collections.Generic.List<MarketListItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"marketList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MarketListItem> marketList
		{
			get { return _marketList; }
		}
		private int _selectId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"selectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int selectId
		{
			get { return _selectId; }
			set { _selectId = value; }
		}
		/// <summary>
		/// An empty closeEvent is not written and reads back as empty.
		/// </summary>
		private string _closeEvent = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"closeEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string closeEvent
		{
			get { return _closeEvent; }
			set { _closeEvent = value; }
		}
		private int _panelType = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"panelType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int panelType
		{
			get { return _panelType; }
			set { _panelType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
