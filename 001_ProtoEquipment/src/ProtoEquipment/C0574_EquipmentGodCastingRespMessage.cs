/*
 * Defines a protobuf-net message that carries an integer result code and a text field under tags 1
 * and 2. Both fields are optional, and a value equal to its declared default (0 or the empty
 * string) is left out on write. A reader therefore cannot tell an explicit 0 from a missing field.
 */
using System;
using ProtoBuf;
namespace ProtoEquipment
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C0574_EquipmentGodCastingRespMessage")]
	public class C0574_EquipmentGodCastingRespMessage : global::ProtoBuf.IExtensible
	{
		public C0574_EquipmentGodCastingRespMessage() {}
		
		private int _success = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int success
		{
			get { return _success; }
			set { _success = value; }
		}
		/// <summary>
		/// Starts as the empty string, not null, so an unset message reads back as empty.
		/// </summary>
		private string _info = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		/// <summary>
		/// Holds any fields read under tag numbers this class does not declare, so they can be
		/// written back out unchanged.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Extensible.GetExtensionObject creates the store on first use only when createIfMissing
		/// is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
