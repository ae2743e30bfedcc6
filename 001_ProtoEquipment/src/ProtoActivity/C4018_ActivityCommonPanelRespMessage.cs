/*
 * Groups what a generic activity panel response carries: an activity id, an optional nested shape
 * object, five text fields and a repeated list of goods items, each mapped to a fixed protobuf
 * field number from 1 to 8. protobuf-net fills the instance member by member as it reads the
 * stream. Any field the sender omitted keeps its initializer: 0, null, an empty string, or an
 * empty reward list.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C4018_ActivityCommonPanelRespMessage")]
	public class C4018_ActivityCommonPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C4018_ActivityCommonPanelRespMessage() {}

		private int _activityId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int activityId
		{
			get { return _activityId; }
			set { _activityId = value; }
		}

		/// <summary>
		/// Starts as null and has no DefaultValue, so a message without field 2 leaves bossShape
		/// null, and code that reads it must check for null before using its members.
		/// </summary>
		private global::ProtoCommon.ShapeItem _bossShape = default(global::ProtoCommon.ShapeItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bossShape", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.ShapeItem bossShape
		{
			get { return _bossShape; }
			set { _bossShape = value; }
		}

		/// <summary>
		/// The string fields start as string.Empty, so a missing field reads as "" rather than
		/// null, and an empty value matches the DefaultValue and is not written at all.
		/// </summary>
		private string _detail = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string detail
		{
			get { return _detail; }
			set { _detail = value; }
		}

		private string _extFuncName = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"extFuncName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string extFuncName
		{
			get { return _extFuncName; }
			set { _extFuncName = value; }
		}

		private string _funcName = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"funcName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string funcName
		{
			get { return _funcName; }
			set { _funcName = value; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// Read-only and created once, so reward is never null; protobuf-net appends each decoded
		/// field-7 entry to this same list, and merging a second stream into one instance adds to
		/// what is already there.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _reward = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(7, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> reward
		{
			get { return _reward; }
		}

		private string _roleData = string.Empty;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"roleData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleData
		{
			get { return _roleData; }
			set { _roleData = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Keeps fields with unknown numbers that arrive in the stream so they can be written back
		/// out; the store is created only when protobuf-net asks with createIfMissing set to true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
