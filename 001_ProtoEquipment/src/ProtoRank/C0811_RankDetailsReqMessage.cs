/*
 * Request for one page of a rank's details: a rank id, a page number and an optional platform
 * token message. Zero ids and pages are left off the wire, so the receiver cannot tell page zero
 * from an omitted page.
 */
using System;
using System.Collections.Generic;
namespace ProtoRank
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0811_RankDetailsReqMessage")]
	public class C0811_RankDetailsReqMessage : global::ProtoBuf.IExtensible
	{
		public C0811_RankDetailsReqMessage() {}

		private int _rankId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rankId
		{
			get { return _rankId; }
			set { _rankId = value; }
		}
		/// <summary>
		/// Nothing in this class checks the page against the maxPage of a response; the value is
		/// sent as given.
		/// </summary>
		private int _page = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int page
		{
			get { return _page; }
			set { _page = value; }
		}
		/// <summary>
		/// Nested ProtoCommon message that stays null unless it is set. While it is null, tag 3 is
		/// left out entirely.
		/// </summary>
		private global::ProtoCommon.PlatformTokenItem _plToken;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"plToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::ProtoCommon.PlatformTokenItem plToken
		{
			get { return _plToken; }
			set { _plToken = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
