/*
 * Carries one team member's id, name and two-axis map position as a protobuf message with optional
 * tags 1 to 4. Unlike the float position in MapEffectItem, mapX and mapZ here are ints sent as
 * varints, so only whole-number coordinates fit.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapTeamMemberItem")]
	public class MapTeamMemberItem : global::ProtoBuf.IExtensible
	{
		public MapTeamMemberItem() {}

		private int _roleId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private string _roleName = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}
		/// <summary>
		/// A zero coordinate equals the default and is not sent, so a reader cannot tell it from a
		/// position that was never set.
		/// </summary>
		private int _mapX = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mapX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mapX
		{
			get { return _mapX; }
			set { _mapX = value; }
		}
		private int _mapZ = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mapZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mapZ
		{
			get { return _mapZ; }
			set { _mapZ = value; }
		}

		/// <summary>
		/// Holds fields read from the wire that this class does not declare, so re-serializing
		/// keeps them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
