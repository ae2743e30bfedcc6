/*
 * Describes one reward entry as protobuf fields 1 to 4: three varint integers (ids, openLevel,
 * buttonType) and a name string. Field numbers, not declaration order, decide the wire layout.
 * buttonType is field 4 even though it is declared after name.
 */
using System;
using System.Collections.Generic;
namespace ProtoReward
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RewardDataItem")]
	public class RewardDataItem : global::ProtoBuf.IExtensible
	{
		public RewardDataItem() {}

		/// <summary>
		/// Despite the plural name, this is a single int. It is read and written as one varint
		/// value.
		/// </summary>
		private int _ids = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ids
		{
			get { return _ids; }
			set { _ids = value; }
		}
		/// <summary>
		/// An int level value. 0 is its default and is left off the wire.
		/// </summary>
		private int _openLevel = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"openLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int openLevel
		{
			get { return _openLevel; }
			set { _openLevel = value; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// Field 4. The same name and type appear as field 2 in RewardPanelItem, but the two
		/// classes keep separate values.
		/// </summary>
		private int _buttonType = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"buttonType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int buttonType
		{
			get { return _buttonType; }
			set { _buttonType = value; }
		}
		/// <summary>
		/// Holds fields the contract does not declare, so a decode-then-encode round trip keeps
		/// them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
