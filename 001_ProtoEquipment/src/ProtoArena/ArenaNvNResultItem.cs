/*
 * Per-role result row with six optional fields: deadNum, hearId, honor, killNum and roleId as
 * varint ints on tags 1 to 5, and roleName as a string on tag 6. Fields at their defaults are
 * skipped on write. A role with no kills and no deaths therefore sends only its non-zero values.
 */
namespace ProtoArena
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaNvNResultItem")]
	public class ArenaNvNResultItem : global::ProtoBuf.IExtensible
	{
		public ArenaNvNResultItem() {}

		private int _deadNum;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"deadNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int deadNum
		{
			get { return _deadNum; }
			set { _deadNum = value; }
		}

		/// <summary>
		/// The wire carries only tag 2. Renaming this property would not change the encoding, but
		/// renumbering the tag would.
		/// </summary>
		private int _hearId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hearId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int hearId
		{
			get { return _hearId; }
			set { _hearId = value; }
		}

		/// <summary>
		/// honor is a signed int: -5 costs ten value bytes as a varint, while 5 costs one.
		/// </summary>
		private int _honor;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int honor
		{
			get { return _honor; }
			set { _honor = value; }
		}

		private int _killNum;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"killNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int killNum
		{
			get { return _killNum; }
			set { _killNum = value; }
		}

		private int _roleId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private string _roleName = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
