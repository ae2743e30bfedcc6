/*
 * Describes one almanac entry in eight optional protobuf fields. Three are text (name, detail and
 * content), four are ints (an id, a start date, an end date and an image id), and one is the bool
 * showButton. C0700_AlmanacPanelRespMessage sends a list of these.
 */
namespace ProtoAlmanac
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AlmanacItem")]
	public class AlmanacItem : global::ProtoBuf.IExtensible
	{
		public AlmanacItem() {}

		private string _activeDetail = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activeDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string activeDetail
		{
			get { return _activeDetail; }
			set { _activeDetail = value; }
		}

		private int _activeId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"activeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int activeId
		{
			get { return _activeId; }
			set { _activeId = value; }
		}

		private string _activeName = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"activeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string activeName
		{
			get { return _activeName; }
			set { _activeName = value; }
		}

		/// <summary>
		/// The dates are plain ints, not DateTime, so protobuf-net writes them as varints without
		/// conversion; the class does not compare endDate with startDate, and an unset date reads
		/// as 0.
		/// </summary>
		private int _endDate;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"endDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int endDate
		{
			get { return _endDate; }
			set { _endDate = value; }
		}

		/// <summary>
		/// showButton false is the default and is never written, so a reader sees false both for an
		/// explicit false and for an item sent without the field.
		/// </summary>
		private bool _showButton;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"showButton", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool showButton
		{
			get { return _showButton; }
			set { _showButton = value; }
		}

		private int _startDate;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"startDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int startDate
		{
			get { return _startDate; }
			set { _startDate = value; }
		}

		/// <summary>
		/// content (7) and imageId (8) come after the alphabetically ordered fields 1 to 6, so
		/// field numbers here do not follow name order, and readers rely on the numbers alone.
		/// </summary>
		private string _content = string.Empty;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}

		private int _imageId;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"imageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int imageId
		{
			get { return _imageId; }
			set { _imageId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
