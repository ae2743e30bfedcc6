/*
 * Reply to a hall of fame worship request, carrying only an error text in field 1.
 */
namespace ProtoHallOfFame
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0713_HallOfFameWorshipRespMessage")]
	public class C0713_HallOfFameWorshipRespMessage : global::ProtoBuf.IExtensible
	{
		public C0713_HallOfFameWorshipRespMessage() {}

		/// <summary>
		/// Starts empty and is skipped when empty, so a reply with an empty errInfo encodes to zero
		/// bytes and decodes with errInfo as an empty string.
		/// </summary>
		private string _errInfo = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"errInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string errInfo
		{
			get { return _errInfo; }
			set { _errInfo = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
