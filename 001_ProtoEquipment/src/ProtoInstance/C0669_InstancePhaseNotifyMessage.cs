/*
 * Carries two strings, phaseName and phaseTips, as a protobuf-net message under tags 1 and 2. Each
 * is length-delimited and UTF-8 encoded.
 */
namespace ProtoInstance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0669_InstancePhaseNotifyMessage")]
	public class C0669_InstancePhaseNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0669_InstancePhaseNotifyMessage() {}

		/// <summary>
		/// Both strings start as string.Empty, matching DefaultValue(""). Empty text is therefore
		/// not written, and a missing tag reads back as empty rather than null.
		/// </summary>
		private string _phaseName = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"phaseName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string phaseName
		{
			get { return _phaseName; }
			set { _phaseName = value; }
		}

		private string _phaseTips = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"phaseTips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string phaseTips
		{
			get { return _phaseTips; }
			set { _phaseTips = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
