/*
 * Carries the Lucky panel: title and description text, max and surplus counts, a shape to show, a
 * sound number, a token cost and a token gain. Strings and ints are omitted at empty or zero. The
 * shape and cost items are null when not sent.
 */
namespace ProtoLucky
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1750_LuckyPanelRespMessage")]
	public class C1750_LuckyPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1750_LuckyPanelRespMessage() {}

		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		/// <summary>
		/// maxTimes and surplusTimes are independent fields, and nothing here keeps surplusTimes at
		/// or below maxTimes.
		/// </summary>
		private int _maxTimes;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"maxTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxTimes
		{
			get { return _maxTimes; }
			set { _maxTimes = value; }
		}

		/// <summary>
		/// Field 3, a nested ShapeItem that is null when absent.
		/// </summary>
		private global::ProtoCommon.ShapeItem _shapeItem = default(global::ProtoCommon.ShapeItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.ShapeItem shapeItem
		{
			get { return _shapeItem; }
			set { _shapeItem = value; }
		}

		/// <summary>
		/// Field 4, carried as a plain int that decodes to 0 when absent.
		/// </summary>
		private int _sound;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int sound
		{
			get { return _sound; }
			set { _sound = value; }
		}

		private int _surplusTimes;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"surplusTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int surplusTimes
		{
			get { return _surplusTimes; }
			set { _surplusTimes = value; }
		}

		private string _title = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}

		/// <summary>
		/// tokenCost is a nested item while tokenGain below is a bare int, so cost and gain are
		/// read through different types.
		/// </summary>
		private global::ProtoCommon.TokenTypeValueItem _tokenCost = default(global::ProtoCommon.TokenTypeValueItem);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"tokenCost", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.TokenTypeValueItem tokenCost
		{
			get { return _tokenCost; }
			set { _tokenCost = value; }
		}

		/// <summary>
		/// Field 8; it decodes to 0 when absent.
		/// </summary>
		private int _tokenGain;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"tokenGain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tokenGain
		{
			get { return _tokenGain; }
			set { _tokenGain = value; }
		}

		/// <summary>
		/// Store for undeclared fields, created lazily on request.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
