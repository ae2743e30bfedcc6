/*
 * One guild boss entry in the list of C1590_GuildBossListNotifyMessage. It holds a state, an icon
 * id, a name and an index at tags 1 to 4; all are ints except the name, which is a string.
 */
using System;
using System.Collections.Generic;
namespace ProtoWorship
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildBossItem")]
	public class GuildBossItem : global::ProtoBuf.IExtensible
	{
		public GuildBossItem() {}

		/// <summary>
		/// State 0 is the default and is not written, so an entry in state 0 and one with no state
		/// read back the same.
		/// </summary>
		private int _state = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}
		private int _iconId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}
		/// <summary>
		/// Length-delimited UTF-8: a two-letter ASCII name costs key 0x1A, length 0x02 and two
		/// bytes.
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// Tag 4 here, while the field of the same name in C1591 is tag 1.
		/// </summary>
		private int _indexId = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
