/*
 * Groups the ints bipResId and level, a repeated list of RoleOutwardItem messages and a roleName
 * string under tags 1 to 4. Each list element is written as its own length-delimited sub-message
 * under tag 3. The ints and the string are skipped while at their defaults.
 */
namespace ProtoClimbTeam
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClimbTeamOutwardItem")]
	public class ClimbTeamOutwardItem : global::ProtoBuf.IExtensible
	{
		public ClimbTeamOutwardItem() {}

		private int _bipResId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bipResId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bipResId
		{
			get { return _bipResId; }
			set { _bipResId = value; }
		}

		private int _level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		/// <summary>
		/// Read-only reference with no setter, so code that builds this item must add to the list.
		/// Merging bytes into an existing instance appends elements rather than replacing them, and
		/// an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem> _outwardList = new global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"outwardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem> outwardList
		{
			get { return _outwardList; }
		}

		private string _roleName = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}

		/// <summary>
		/// Unknown tags are stored here and written back out on serialization, so fields this class
		/// lacks are kept through a round trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
