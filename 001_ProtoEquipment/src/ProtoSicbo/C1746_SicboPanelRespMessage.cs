/*
 * Response message carrying a remaining count (surplusTimes), a dealer ShapeItem, two text fields
 * (probTips and desc) and a bet AttriTypeValueItem, serialized by protobuf-net as fields 1 to 5.
 * Each property is a bare field wrapper with no checks, so any value, including negative counts or
 * null sub-items, is stored and sent as given. The ProtoSicbo enum gives its same-named member the
 * value 1746.
 */
using System;
using System.Collections.Generic;
namespace ProtoSicbo
{
	/// <summary>
	/// The contract name and the ProtoMember numbers set the wire layout, not the C# property
	/// names; renumbering a member breaks decoding of messages from peers that keep the old
	/// numbers.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1746_SicboPanelRespMessage")]
	public class C1746_SicboPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1746_SicboPanelRespMessage() {}

		private int _surplusTimes = default(int);
		/// <summary>
		/// TwosComplement writes the int as a plain varint, so a negative value takes ten bytes.
		/// With DefaultValue 0, protobuf-net omits the field when it is 0, and a reader sees 0
		/// again.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"surplusTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int surplusTimes
		{
			get { return _surplusTimes; }
			set { _surplusTimes = value; }
		}
		/// <summary>
		/// Nested messages stay null until set. A null reference is not written, so when field 2 is
		/// absent the property decodes as null.
		/// </summary>
		private ProtoCommon.ShapeItem _dealerItem;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dealerItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.ShapeItem dealerItem
		{
			get { return _dealerItem; }
			set { _dealerItem = value; }
		}
		private string _probTips = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"probTips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string probTips
		{
			get { return _probTips; }
			set { _probTips = value; }
		}
		private ProtoCommon.AttriTypeValueItem _betItem;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"betItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.AttriTypeValueItem betItem
		{
			get { return _betItem; }
			set { _betItem = value; }
		}
		private string _desc = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		/// <summary>
		/// Holds fields whose numbers this class does not declare, so protobuf-net can keep them
		/// when a message is read and write them out again. It is created only when
		/// GetExtensionObject is called with createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
