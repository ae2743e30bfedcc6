/*
 * Defines a protobuf-net message used as the element type of the upgrade notification list. Each
 * entry pairs an integer position type (tag 1) with a nullable token-and-item record from
 * ProtoGoodsCommon (tag 2).
 */
using System;
using ProtoBuf;
namespace ProtoEquipment
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EquipmentUpgradeItem")]
	public class EquipmentUpgradeItem : global::ProtoBuf.IExtensible
	{
		public EquipmentUpgradeItem() {}
		
		/// <summary>
		/// Zero is the default and is not written, so a missing value reads as 0.
		/// </summary>
		private int _positionType = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"positionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int positionType
		{
			get { return _positionType; }
			set { _positionType = value; }
		}
		/// <summary>
		/// Null when unset and skipped on write, so readers must check for null before using the
		/// nested record.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsLiteItem _tokenAndGoodsLiteItem = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tokenAndGoodsLiteItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsLiteItem tokenAndGoodsLiteItem
		{
			get { return _tokenAndGoodsLiteItem; }
			set { _tokenAndGoodsLiteItem = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
