/*
 * Carries a match notice as a protobuf-net contract: an integer countdown on tag 1 and a list of
 * FourSeasRoleItem entries on tag 2.
 */
namespace ProtoFourSeas
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2102_FourSeasMatchNotifyMessage")]
	public class C2102_FourSeasMatchNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C2102_FourSeasMatchNotifyMessage() {}

		private int _remainSecond;
		/// <summary>
		/// Written as a plain varint under tag 1, so 30 costs two bytes (0x08 0x1E); 0 is left off
		/// the wire and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"remainSecond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainSecond
		{
			get { return _remainSecond; }
			set { _remainSecond = value; }
		}

		/// <summary>
		/// Getter only: the serializer fills this same list, appending one FourSeasRoleItem per
		/// tag-2 entry, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasRoleItem> _roles = new global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasRoleItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"roles", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasRoleItem> roles
		{
			get { return _roles; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
