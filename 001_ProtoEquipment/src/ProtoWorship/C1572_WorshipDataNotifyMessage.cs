/*
 * Worship data notification with a progress maximum, a detail text, an optional nested
 * WorshipDataItem, a name, a can-call flag and a remaining time at tags 1 to 6. The nested item is
 * the same type that C1573_WorshipDataInfoNotifyMessage carries as its only field.
 */
using System;
using System.Collections.Generic;
namespace ProtoWorship
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1572_WorshipDataNotifyMessage")]
	public class C1572_WorshipDataNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1572_WorshipDataNotifyMessage() {}

		/// <summary>
		/// An int varint, while WorshipDataItem.progress is a four-byte float.
		/// </summary>
		private int _progressMax = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"progressMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int progressMax
		{
			get { return _progressMax; }
			set { _progressMax = value; }
		}
		private string _detail = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string detail
		{
			get { return _detail; }
			set { _detail = value; }
		}
		/// <summary>
		/// Null when tag 3 is missing, and only a non-null item is written.
		/// </summary>
		private WorshipDataItem _worshipDataItem;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"worshipDataItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public WorshipDataItem worshipDataItem
		{
			get { return _worshipDataItem; }
			set { _worshipDataItem = value; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// A bool written as a varint: true writes key 0x28 and byte 0x01. False is the default and
		/// is omitted.
		/// </summary>
		private bool _canCall = default(bool);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"canCall", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool canCall
		{
			get { return _canCall; }
			set { _canCall = value; }
		}
		/// <summary>
		/// The zero default means a remainTime of 0 is not sent, and the reader sees 0 either way.
		/// </summary>
		private int _remainTime = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainTime
		{
			get { return _remainTime; }
			set { _remainTime = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
