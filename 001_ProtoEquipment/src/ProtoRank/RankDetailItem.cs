/*
 * One row of a rank details page: a list of text cells, an index, a VIP type, a game-center flag,
 * a key string and a career number. Rows arrive inside the items list of
 * C0811_RankDetailsRespMessage. Each field other than the list is not written while it holds its
 * default.
 */
using System;
using System.Collections.Generic;
namespace ProtoRank
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankDetailItem")]
	public class RankDetailItem : global::ProtoBuf.IExtensible
	{
		public RankDetailItem() {}

		/// <summary>
		/// Repeated strings under tag 1, one entry per cell in list order. The readonly list is
		/// only filled, never replaced, so an empty row reads back as an empty list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _data = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(1, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> data
		{
			get { return _data; }
		}
		private int _index = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}
		private int _vipType = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"vipType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int vipType
		{
			get { return _vipType; }
			set { _vipType = value; }
		}
		/// <summary>
		/// A bool is written as a varint 0 or 1. Because false is the default it is never written,
		/// so only true appears on the wire.
		/// </summary>
		private bool _startFromGameCenter = default(bool);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"startFromGameCenter", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool startFromGameCenter
		{
			get { return _startFromGameCenter; }
			set { _startFromGameCenter = value; }
		}
		/// <summary>
		/// The empty string is both the initializer and the DefaultValue, so an unset key and an
		/// empty key serialize to the same bytes.
		/// </summary>
		private string _key = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string key
		{
			get { return _key; }
			set { _key = value; }
		}
		private int _career = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int career
		{
			get { return _career; }
			set { _career = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
