/*
 * Describes a reward panel entry: a string key, an integer button type, and an optional goods item
 * from the ProtoGoodsCommon namespace, as protobuf fields 1 to 3. RewardAchievePanelItem embeds
 * this type as its field 5.
 */
using System;
using System.Collections.Generic;
namespace ProtoReward
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RewardPanelItem")]
	public class RewardPanelItem : global::ProtoBuf.IExtensible
	{
		public RewardPanelItem() {}

		/// <summary>
		/// Defaults to "". An empty key is not written, so a missing key decodes to "".
		/// </summary>
		private string _key = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string key
		{
			get { return _key; }
			set { _key = value; }
		}
		private int _buttonType = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buttonType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int buttonType
		{
			get { return _buttonType; }
			set { _buttonType = value; }
		}
		/// <summary>
		/// Null unless the sender included field 3. The attribute's null default means an unset
		/// item costs no bytes.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _item;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem item
		{
			get { return _item; }
			set { _item = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
