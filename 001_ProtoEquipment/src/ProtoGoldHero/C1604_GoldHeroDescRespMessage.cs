/*
 * Carries the single-string body of GoldHero message 1604 under tag 1.
 */
namespace ProtoGoldHero
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1604_GoldHeroDescRespMessage")]
	public class C1604_GoldHeroDescRespMessage : global::ProtoBuf.IExtensible
	{
		public C1604_GoldHeroDescRespMessage() {}

		/// <summary>
		/// Starts as string.Empty to match the DefaultValue, so an empty desc writes nothing, and a
		/// message lacking tag 1 reads back as empty rather than null.
		/// </summary>
		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
