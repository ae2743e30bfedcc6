/*
 * Answers the 1761 panel request with a goal value, a repeated list of GameNoticePanelStageItem
 * stages, an optional ShapeItem and a title. Its number also appears as 1761 in the
 * ProtoGameNotice enum.
 */
namespace ProtoGameNotice
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1761_GameNoticePanelRespMessage")]
	public class C1761_GameNoticePanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1761_GameNoticePanelRespMessage() {}

		private int _goal;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goal
		{
			get { return _goal; }
			set { _goal = value; }
		}

		/// <summary>
		/// Stages decode into this readonly list in the order they arrive under tag 2. With no
		/// stages the list stays empty rather than null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGameNotice.GameNoticePanelStageItem> _item = new global::System.Collections.Generic.List<global::ProtoGameNotice.GameNoticePanelStageItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGameNotice.GameNoticePanelStageItem> item
		{
			get { return _item; }
		}

		/// <summary>
		/// shapeItem has no DefaultValue attribute. It starts as the default of its type and keeps
		/// that value unless tag 3 is present, in which case a nested message is read into it.
		/// </summary>
		private global::ProtoCommon.ShapeItem _shapeItem = default(global::ProtoCommon.ShapeItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.ShapeItem shapeItem
		{
			get { return _shapeItem; }
			set { _shapeItem = value; }
		}

		private string _title = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
