/*
 * Describes one map event as a protobuf message with two text fields and two int fields, optional
 * and tagged 1 to 4. A value equal to its default, empty or zero, is not written, and because the
 * initializers match the DefaultValue attributes, a missing field reads back as that same default.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapEventItem")]
	public class MapEventItem : global::ProtoBuf.IExtensible
	{
		public MapEventItem() {}

		/// <summary>
		/// Strings travel as length-prefixed UTF-8. A null value is also left off the wire, so
		/// after a round trip it reads back as empty rather than null.
		/// </summary>
		private string _detail = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string detail
		{
			get { return _detail; }
			set { _detail = value; }
		}
		private string _eventName = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"eventName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string eventName
		{
			get { return _eventName; }
			set { _eventName = value; }
		}
		private int _iconId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}
		private int _remainTime = default(int);
		/// <summary>
		/// A zero remainTime is indistinguishable from an absent field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
