/*
 * Wraps a list of FourSeasChaosDetailItem under tag 1 and nothing else.
 */
namespace ProtoFourSeas
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PhaseChaoItem")]
	public class PhaseChaoItem : global::ProtoBuf.IExtensible
	{
		public PhaseChaoItem() {}

		/// <summary>
		/// Each detail is a nested block with key 0x0A; decoding into an existing instance appends
		/// to this list, so clear it first when reusing the object.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasChaosDetailItem> _details = new global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasChaosDetailItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"details", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasChaosDetailItem> details
		{
			get { return _details; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
