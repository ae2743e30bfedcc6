/*
 * Holds one protobuf-net message of nineteen optional fields: ints, strings, bools, two floats and
 * one nested ProtoGoodsCommon.GoodsBaseItem. The class only carries values between serializer and
 * caller; it computes nothing and enforces no link between fields such as curLoveExp and
 * maxLoveExp. A member equal to its declared default (0, 0.0, false, an empty string or null) is
 * omitted when writing, so a reader sees the same value whether it was sent or never set. Unknown
 * fields are kept in the extension object.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarry
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1234_MarryBaseInfoRespMessage")]
	public class C1234_MarryBaseInfoRespMessage : global::ProtoBuf.IExtensible
	{
		public C1234_MarryBaseInfoRespMessage() {}

		/// <summary>
		/// Field 1 uses tag 0x0A. An empty string is not written and reads back as empty.
		/// </summary>
		private string _ltNextLevelName = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ltNextLevelName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string ltNextLevelName
		{
			get { return _ltNextLevelName; }
			set { _ltNextLevelName = value; }
		}
		private int _marryDays = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"marryDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marryDays
		{
			get { return _marryDays; }
			set { _marryDays = value; }
		}
		/// <summary>
		/// ltNextTime is a plain int varint with no unit given in this class, and a negative value
		/// takes ten bytes after the tag.
		/// </summary>
		private int _ltNextTime = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ltNextTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ltNextTime
		{
			get { return _ltNextTime; }
			set { _ltNextTime = value; }
		}
		private string _ltNextDesc = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ltNextDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string ltNextDesc
		{
			get { return _ltNextDesc; }
			set { _ltNextDesc = value; }
		}
		/// <summary>
		/// Initialized to null and declared null by default, so an absent field 5 leaves it null,
		/// and callers must check it before reading its members.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsBaseItem _ltNeedGoodsItem = null;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ltNeedGoodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::ProtoGoodsCommon.GoodsBaseItem ltNeedGoodsItem
		{
			get { return _ltNeedGoodsItem; }
			set { _ltNeedGoodsItem = value; }
		}
		private int _ltNeedCopyId = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ltNeedCopyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ltNeedCopyId
		{
			get { return _ltNeedCopyId; }
			set { _ltNeedCopyId = value; }
		}
		private string _ltNeedCopyName = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ltNeedCopyName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string ltNeedCopyName
		{
			get { return _ltNeedCopyName; }
			set { _ltNeedCopyName = value; }
		}
		private string _ltLevelName = "";
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ltLevelName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string ltLevelName
		{
			get { return _ltLevelName; }
			set { _ltLevelName = value; }
		}
		private string _ltDesc = "";
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ltDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string ltDesc
		{
			get { return _ltDesc; }
			set { _ltDesc = value; }
		}
		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private bool _canSubscribe = default(bool);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"canSubscribe", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool canSubscribe
		{
			get { return _canSubscribe; }
			set { _canSubscribe = value; }
		}
		/// <summary>
		/// type is a plain int with no enum behind it here, so the meaning of each value is set by
		/// the code that fills it.
		/// </summary>
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// FixedSize float: field 13 writes tag 0x6D then four bytes, so a value of 2.5 takes five
		/// bytes, and 0 is omitted.
		/// </summary>
		private float _curLoveExp = default(float);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"curLoveExp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float curLoveExp
		{
			get { return _curLoveExp; }
			set { _curLoveExp = value; }
		}
		/// <summary>
		/// Field 14 uses tag 0x75 and is written the same way as curLoveExp. The class does not
		/// keep curLoveExp at or below it.
		/// </summary>
		private float _maxLoveExp = default(float);
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"maxLoveExp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float maxLoveExp
		{
			get { return _maxLoveExp; }
			set { _maxLoveExp = value; }
		}
		private bool _ltCan = default(bool);
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"ltCan", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool ltCan
		{
			get { return _ltCan; }
			set { _ltCan = value; }
		}
		/// <summary>
		/// From field 16 on, the field number shifted left three bits exceeds 127, so each tag
		/// takes two varint bytes: field 16 as a varint is written as 0x80 0x01.
		/// </summary>
		private int _divorceConfirmDetail = default(int);
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"divorceConfirmDetail", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int divorceConfirmDetail
		{
			get { return _divorceConfirmDetail; }
			set { _divorceConfirmDetail = value; }
		}
		/// <summary>
		/// A string field: the tag for field 17 with wire type 2 is 138, written as 0x8A 0x01, then
		/// the length and the UTF-8 bytes.
		/// </summary>
		private string _divorceMapId = "";
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"divorceMapId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string divorceMapId
		{
			get { return _divorceMapId; }
			set { _divorceMapId = value; }
		}
		private string _divorceNpcId = "";
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"divorceNpcId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string divorceNpcId
		{
			get { return _divorceNpcId; }
			set { _divorceNpcId = value; }
		}
		/// <summary>
		/// levelName is field 19, separate from ltLevelName in field 8. The two are set
		/// independently, and nothing keeps them equal.
		/// </summary>
		private string _levelName = "";
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"levelName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string levelName
		{
			get { return _levelName; }
			set { _levelName = value; }
		}

		/// <summary>
		/// Holds fields numbered outside 1 to 19; it is filled during reads and written back when
		/// the object is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
