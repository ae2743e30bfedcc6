/*
 * Status reply for hide-and-seek: a status code, an info string, NPC counts, a seek count and an
 * interval in seconds. Its haveNpcNum at field 3 has the same name as the lone field 1 of
 * C1899_HideAndSeekNpcNumRespMessage, so the two messages number that value differently.
 */
namespace ProtoHideAndSeek
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1894_HideAndSeekInfoRespMessage")]
	public class C1894_HideAndSeekInfoRespMessage : global::ProtoBuf.IExtensible
	{
		public C1894_HideAndSeekInfoRespMessage() {}

		/// <summary>
		/// Initialized with default(int), the same 0 named in DefaultValue, so a status of 0 is not
		/// written and an absent field 1 reads back as 0.
		/// </summary>
		private int _status = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		/// <summary>
		/// Starts as an empty string rather than null, keeping info non-null for a reader when
		/// field 2 is missing.
		/// </summary>
		private string _info = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		/// <summary>
		/// haveNpcNum and maxNpcNum are independent ints; no check here keeps the first at or under
		/// the second.
		/// </summary>
		private int _haveNpcNum = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"haveNpcNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int haveNpcNum
		{
			get { return _haveNpcNum; }
			set { _haveNpcNum = value; }
		}

		private int _maxNpcNum = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxNpcNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxNpcNum
		{
			get { return _maxNpcNum; }
			set { _maxNpcNum = value; }
		}

		/// <summary>
		/// Like the other ints here, seekNum uses TwosComplement, so a negative value takes ten
		/// bytes on the wire.
		/// </summary>
		private int _seekNum = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"seekNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int seekNum
		{
			get { return _seekNum; }
			set { _seekNum = value; }
		}

		/// <summary>
		/// A count of seconds; 0 is omitted and reads back as 0.
		/// </summary>
		private int _intervalSeconds = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"intervalSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int intervalSeconds
		{
			get { return _intervalSeconds; }
			set { _intervalSeconds = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
