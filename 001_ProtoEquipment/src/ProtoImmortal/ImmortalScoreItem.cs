/*
 * Carries a string under tag 1 and an int under tag 2 as a protobuf-net contract. Either field is
 * left out of the output when it equals its default of empty text or zero.
 */
namespace ProtoImmortal
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ImmortalScoreItem")]
	public class ImmortalScoreItem : global::ProtoBuf.IExtensible
	{
		public ImmortalScoreItem() {}

		/// <summary>
		/// Starting as string.Empty matches the DefaultValue of "", so an instance whose content
		/// was never set writes no tag-1 field.
		/// </summary>
		private string _content = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}

		private int _score;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
