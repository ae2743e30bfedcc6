/*
 * Has the same shape as C0269_ClimbResetRespMessage, with an info string, a panel item and a type
 * int under tags 1 to 3. The difference is that the panel item here is a PanelNewItem.
 */
namespace ProtoClimb
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1648_ClimbResetNewRespMessage")]
	public class C1648_ClimbResetNewRespMessage : global::ProtoBuf.IExtensible
	{
		public C1648_ClimbResetNewRespMessage() {}

		/// <summary>
		/// Starts empty and stays empty when tag 1 is missing from the input.
		/// </summary>
		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		/// <summary>
		/// Null unless it is set or present in the input, and left out of the output while null.
		/// </summary>
		private global::ProtoClimb.PanelNewItem _panelItem = default(global::ProtoClimb.PanelNewItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"panelItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoClimb.PanelNewItem panelItem
		{
			get { return _panelItem; }
			set { _panelItem = value; }
		}

		/// <summary>
		/// A varint whose default of 0 is omitted.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
