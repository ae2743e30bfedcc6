/*
 * Describes one team for a match notice: a repeated list of role ids at tag 1 and the team's id at
 * tag 2.
 */
using System;
using System.Collections.Generic;
namespace ProtoMeleeFour
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MeleeFourTeamItem")]
	public class MeleeFourTeamItem : global::ProtoBuf.IExtensible
	{
		public MeleeFourTeamItem() {}

		/// <summary>
		/// Ids are written unpacked, one varint per id, and appended on decode. A team with ids [3,
		/// 4, 9] produces three tag-1 fields, and the list order is kept.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _roleIds = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(1, Name=@"roleIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> roleIds
		{
			get { return _roleIds; }
		}
		private int _teamId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"teamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int teamId
		{
			get { return _teamId; }
			set { _teamId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
