/*
 * Response carrying an integer headResId, an info string and an integer seconds value as fields 1,
 * 2 and 3.
 */
namespace ProtoAncientWorld
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1945_AncientWorldMonsterInfoRespMessage")]
	public class C1945_AncientWorldMonsterInfoRespMessage : global::ProtoBuf.IExtensible
	{
		public C1945_AncientWorldMonsterInfoRespMessage() {}

		private int _headResId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"headResId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int headResId
		{
			get { return _headResId; }
			set { _headResId = value; }
		}

		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		/// <summary>
		/// Zero is the declared default, so zero is not sent and an absent field decodes as zero; a
		/// negative value would cost ten bytes under TwosComplement.
		/// </summary>
		private int _seconds;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"seconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int seconds
		{
			get { return _seconds; }
			set { _seconds = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
