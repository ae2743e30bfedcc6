/*
 * Pairs two integers, maxNum and num, as one protobuf message for nesting in other messages. Each
 * is read and written through a plain property with no checks, so num is never held to maxNum.
 */
using System;
using System.Collections.Generic;
namespace ProtoMonsterValley
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleInfoItem")]
	public class RoleInfoItem : global::ProtoBuf.IExtensible
	{
		public RoleInfoItem() {}

		private int _maxNum = default(int);
		/// <summary>
		/// Field 1: zero is the declared default and is not written, so a receiver cannot tell a
		/// zero from an unset value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxNum
		{
			get { return _maxNum; }
			set { _maxNum = value; }
		}
		private int _num = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
