/*
 * Carries one relationship entry over the protobuf wire: two varint integers, a repeated list of
 * RelationshipCharacterEffectItem entries and two strings. protobuf-net decodes it by calling the
 * setters, or for effectItems by adding to the list the getter returns. It encodes it by reading
 * the same properties in tag order. Unknown tags met while decoding are kept in the extension
 * object, so they survive when the object is sent again.
 */
using System;
using System.Collections.Generic;
namespace ProtoRelationship
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RelationshipCharacterBaseItem")]
	public class RelationshipCharacterBaseItem : global::ProtoBuf.IExtensible
	{
		public RelationshipCharacterBaseItem() {}

		/// <summary>
		/// Tag 1. With DefaultValue 0 and IsRequired false, a 0 is not written, so a reader cannot
		/// tell 0 from an absent field; 300 goes out as bytes 08 AC 02.
		/// </summary>
		private int _shipValue = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shipValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shipValue
		{
			get { return _shipValue; }
			set { _shipValue = value; }
		}
		private int _id = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// Readonly and without a setter: decoding appends each incoming tag-3 item to this one
		/// list, so a reused instance keeps its old entries unless they are cleared first. The
		/// field is not packed, so each item is its own length-delimited record.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RelationshipCharacterEffectItem> _effectItems = new global::System.Collections.Generic.List<RelationshipCharacterEffectItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"effectItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RelationshipCharacterEffectItem> effectItems
		{
			get { return _effectItems; }
		}
		/// <summary>
		/// The empty string is the default and is skipped on write, so an absent tag and an empty
		/// value read back the same.
		/// </summary>
		private string _gotoMapId = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gotoMapId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string gotoMapId
		{
			get { return _gotoMapId; }
			set { _gotoMapId = value; }
		}
		private string _gotoNpcId = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gotoNpcId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string gotoNpcId
		{
			get { return _gotoNpcId; }
			set { _gotoNpcId = value; }
		}

		/// <summary>
		/// Holds unknown fields read from the wire; GetExtensionObject creates it lazily, and only
		/// when createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
