/*
 * Describes one effect entry of the kind RelationshipCharacterBaseItem.effectItems holds: two
 * varint integers, two strings and an optional nested reward message from ProtoGoodsCommon. Each
 * property maps to a fixed tag from 1 to 5. The tag number, not the C# name, identifies the field
 * on the wire, so renumbering a tag breaks decoding on the other side.
 */
using System;
using System.Collections.Generic;
namespace ProtoRelationship
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RelationshipCharacterEffectItem")]
	public class RelationshipCharacterEffectItem : global::ProtoBuf.IExtensible
	{
		public RelationshipCharacterEffectItem() {}

		/// <summary>
		/// Tag 1 varint with key byte 0x08; under TwosComplement a negative value is sign-extended
		/// to ten bytes rather than zig-zag encoded.
		/// </summary>
		private int _openPhaseValue = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"openPhaseValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int openPhaseValue
		{
			get { return _openPhaseValue; }
			set { _openPhaseValue = value; }
		}
		private string _desc = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		private string _detail = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string detail
		{
			get { return _detail; }
			set { _detail = value; }
		}
		private int _label = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int label
		{
			get { return _label; }
			set { _label = value; }
		}
		/// <summary>
		/// Has no initialiser, so it stays null when tag 5 is absent, and callers must check for
		/// null before reading reward fields; a null value is not written.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _reward;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem reward
		{
			get { return _reward; }
			set { _reward = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
