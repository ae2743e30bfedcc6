/*
 * Protobuf-net request contract with a battle flag on tag 1 and an id string on tag 2. Declaration
 * order matches tag order here, but only the tags decide the wire layout.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1916_ChildBattleReqMessage")]
	public class C1916_ChildBattleReqMessage : global::ProtoBuf.IExtensible
	{
		public C1916_ChildBattleReqMessage() {}

		/// <summary>
		/// Only a true value is written, so false and absent both decode to false.
		/// </summary>
		private bool _battle;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool battle
		{
			get { return _battle; }
			set { _battle = value; }
		}

		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
