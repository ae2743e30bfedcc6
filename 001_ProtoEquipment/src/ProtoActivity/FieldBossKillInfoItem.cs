/*
 * One entry of a kill record with three text fields, guild name, role name and time, sent as
 * protobuf fields 1 to 3. It is the element type of FieldBossMonsterInfoItem.killInfo.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FieldBossKillInfoItem")]
	public class FieldBossKillInfoItem : global::ProtoBuf.IExtensible
	{
		public FieldBossKillInfoItem() {}

		private string _guildName = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildName
		{
			get { return _guildName; }
			set { _guildName = value; }
		}

		private string _roleName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}

		/// <summary>
		/// time is a string, not a number, so protobuf-net passes it through untouched; any parsing
		/// or formatting is left to the code that reads it, and an absent value reads as empty.
		/// </summary>
		private string _time = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string time
		{
			get { return _time; }
			set { _time = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
