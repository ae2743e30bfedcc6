/*
 * Holds one message of six fields, three strings, two ints and a bool, under protobuf tags 1 to 6.
 * Tag numbers, not the property order or the Name texts, decide how a peer matches each field, so
 * changing a number breaks reading data written with the old one.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildFunctionItem")]
	public class GuildFunctionItem : global::ProtoBuf.IExtensible
	{
		public GuildFunctionItem() {}

		/// <summary>
		/// String fields start as string.Empty rather than null, so a message read without this
		/// field still yields an empty confirm.
		/// </summary>
		private string _confirm = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"confirm", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string confirm
		{
			get { return _confirm; }
			set { _confirm = value; }
		}

		private int _id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _pitId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pitId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pitId
		{
			get { return _pitId; }
			set { _pitId = value; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// A false open matches the DefaultValue and is not written, so a reader cannot tell an
		/// explicit false from an absent field.
		/// </summary>
		private bool _open;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"open", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool open
		{
			get { return _open; }
			set { _open = value; }
		}

		private string _tips = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tips
		{
			get { return _tips; }
			set { _tips = value; }
		}

		/// <summary>
		/// Keeps fields with tags this class does not declare, so they survive a read and rewrite.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
