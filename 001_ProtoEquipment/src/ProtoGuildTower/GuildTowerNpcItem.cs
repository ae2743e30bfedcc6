/*
 * Nested contract holding three NPC identifiers as strings, downNpcId, guardNpcId and upNpcId, at
 * fields 1 to 3. C1302_GuildTowerInfoNotifyMessage uses it for both selfNpcItem and targetNpcItem.
 */
namespace ProtoGuildTower
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildTowerNpcItem")]
	public class GuildTowerNpcItem : global::ProtoBuf.IExtensible
	{
		public GuildTowerNpcItem() {}

		/// <summary>
		/// An empty id is omitted and reads back as string.Empty. A null assigned through a setter
		/// is skipped on write rather than sent.
		/// </summary>
		private string _downNpcId = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"downNpcId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string downNpcId
		{
			get { return _downNpcId; }
			set { _downNpcId = value; }
		}

		private string _guardNpcId = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guardNpcId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guardNpcId
		{
			get { return _guardNpcId; }
			set { _guardNpcId = value; }
		}

		/// <summary>
		/// The three ids are independent strings, and nothing here checks that they differ or are
		/// filled.
		/// </summary>
		private string _upNpcId = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"upNpcId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string upNpcId
		{
			get { return _upNpcId; }
			set { _upNpcId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
