/*
 * Notifies an experience change with four protobuf fields: a function type, an integer exp gain, a
 * float world-level ratio and an info string. Any field at its default of 0, 0f or "" is left off
 * the wire and decodes back to that default. Nothing in the message combines addExp with the
 * ratio, so the receiver decides how they are used together.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0482_ExpChangeNotifyMessage")]
	public class C0482_ExpChangeNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0482_ExpChangeNotifyMessage() {}

		/// <summary>
		/// Varint int in field 1. It has the same name and tag as in C0483_LevelUpNotifyMessage.
		/// </summary>
		private int _funType = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"funType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int funType
		{
			get { return _funType; }
			set { _funType = value; }
		}
		/// <summary>
		/// Int, so a gain above int.MaxValue cannot be represented. A negative value encodes as a
		/// ten-byte varint.
		/// </summary>
		private int _addExp = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"addExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int addExp
		{
			get { return _addExp; }
			set { _addExp = value; }
		}
		/// <summary>
		/// Fixed four-byte float. A ratio of 1.25 arrives as exactly 1.25, since it is not rounded
		/// to an integer.
		/// </summary>
		private float _worldLevelRatio = default(float);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"worldLevelRatio", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float worldLevelRatio
		{
			get { return _worldLevelRatio; }
			set { _worldLevelRatio = value; }
		}
		/// <summary>
		/// Defaults to "", not null. An empty info string is not written.
		/// </summary>
		private string _info = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
