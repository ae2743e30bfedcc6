/*
 * Pairs an iconDesc string at tag 1 with an iconId int at tag 2. Both are optional members that
 * protobuf-net skips while they hold their defaults.
 */
namespace ProtoClimbTeam
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClimbTeamIconItem")]
	public class ClimbTeamIconItem : global::ProtoBuf.IExtensible
	{
		public ClimbTeamIconItem() {}

		/// <summary>
		/// Initialised to empty so the getter returns an empty string, not null, when tag 1 was
		/// absent from the input.
		/// </summary>
		private string _iconDesc = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iconDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string iconDesc
		{
			get { return _iconDesc; }
			set { _iconDesc = value; }
		}

		/// <summary>
		/// An iconId of zero is the default and is never sent, so zero reads back exactly like a
		/// missing id.
		/// </summary>
		private int _iconId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
