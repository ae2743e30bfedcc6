/*
 * Carries a reply with a bool over and a repeated list of ProtoMelee.RankItem. over is sent only
 * when true, and the list is filled in place on decode.
 */
using System;
using System.Collections.Generic;
namespace ProtoMelee
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0286_MeleeRankRespMessage")]
	public class C0286_MeleeRankRespMessage : global::ProtoBuf.IExtensible
	{
		public C0286_MeleeRankRespMessage() {}

		/// <summary>
		/// The default false matches the initializer, so an absent tag 1 and an explicit false both
		/// decode as false.
		/// </summary>
		private bool _over = default(bool);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"over", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool over
		{
			get { return _over; }
			set { _over = value; }
		}
		/// <summary>
		/// Never null; each RankItem is written as its own length-delimited tag-2 record, in list
		/// order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoMelee.RankItem> _rankItems = new global::System.Collections.Generic.List<ProtoMelee.RankItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"rankItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoMelee.RankItem> rankItems
		{
			get { return _rankItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
