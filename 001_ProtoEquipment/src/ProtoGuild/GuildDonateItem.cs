/*
 * Carries one message of five int or string fields plus a nested ProtoCommon.TokenTypeValueItem,
 * each bound to a fixed protobuf tag from 1 to 6. The setters store values as given, with no range
 * or null checks, so any limits on these values rest with the code that fills or reads the object.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildDonateItem")]
	public class GuildDonateItem : global::ProtoBuf.IExtensible
	{
		public GuildDonateItem() {}

		private int _donate;
		/// <summary>
		/// TwosComplement writes the int as a plain varint: 0 is left off the wire because it
		/// equals the DefaultValue, and a negative value such as -1 takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"donate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int donate
		{
			get { return _donate; }
			set { _donate = value; }
		}

		private int _exp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int exp
		{
			get { return _exp; }
			set { _exp = value; }
		}

		private int _funds;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"funds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int funds
		{
			get { return _funds; }
			set { _funds = value; }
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
		/// Starts as null and has no DefaultValue, so while null the tag 5 field is skipped, and a
		/// reader of this object must allow for a missing token.
		/// </summary>
		private global::ProtoCommon.TokenTypeValueItem _token = default(global::ProtoCommon.TokenTypeValueItem);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.TokenTypeValueItem token
		{
			get { return _token; }
			set { _token = value; }
		}

		private int _type;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
