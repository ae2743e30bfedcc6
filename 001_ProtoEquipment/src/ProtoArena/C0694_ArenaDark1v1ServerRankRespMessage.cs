/*
 * Defines a response contract that pairs a repeated ArenaDark1v1ServerRankRoleItem list at tag 1
 * with an int at tag 2. Repeated fields keep their order, so a reader rebuilds the list in the
 * order elements were added. Nothing here ties totalScore to the items, such as a sum of their
 * scores; each value is carried as set.
 */
namespace ProtoArena
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0694_ArenaDark1v1ServerRankRespMessage")]
	public class C0694_ArenaDark1v1ServerRankRespMessage : global::ProtoBuf.IExtensible
	{
		public C0694_ArenaDark1v1ServerRankRespMessage() {}

		/// <summary>
		/// Readonly and non-null. An empty list writes nothing for tag 1 and decodes back as an
		/// empty list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoArena.ArenaDark1v1ServerRankRoleItem> _items = new global::System.Collections.Generic.List<global::ProtoArena.ArenaDark1v1ServerRankRoleItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoArena.ArenaDark1v1ServerRankRoleItem> items
		{
			get { return _items; }
		}

		private int _totalScore;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"totalScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int totalScore
		{
			get { return _totalScore; }
			set { _totalScore = value; }
		}

		/// <summary>
		/// Holds fields outside tags 1 and 2 so they survive a decode and re-encode.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
