/*
 * Binds a pathFindType int to a role, identified by roleType and roleId, in a three-field protobuf
 * message with optional tags 1 to 3.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PathFindTypeItem")]
	public class PathFindTypeItem : global::ProtoBuf.IExtensible
	{
		public PathFindTypeItem() {}

		/// <summary>
		/// Zero is the default, so a role type of zero is not written and cannot be told apart from
		/// one that was never set; the same holds for tags 2 and 3.
		/// </summary>
		private int _roleType = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleType
		{
			get { return _roleType; }
			set { _roleType = value; }
		}
		private int _roleId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private int _pathFindType = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pathFindType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pathFindType
		{
			get { return _pathFindType; }
			set { _pathFindType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
