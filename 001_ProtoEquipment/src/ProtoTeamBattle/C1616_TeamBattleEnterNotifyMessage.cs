/*
 * Carries an entry notice: a time value and two lists of long ids, one per side. The lists are
 * readonly and created with the object, so protobuf-net fills them by adding each decoded element
 * to the existing instance rather than replacing it.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeamBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1616_TeamBattleEnterNotifyMessage")]
	public class C1616_TeamBattleEnterNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1616_TeamBattleEnterNotifyMessage() {}

		private int _time = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int time
		{
			get { return _time; }
			set { _time = value; }
		}
		/// <summary>
		/// Repeated field 2: an empty list writes nothing, and each id goes out as its own varint,
		/// so a negative id costs ten bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<long> _selfRoleIds = new global::System.Collections.Generic.List<long>();
		[global::ProtoBuf.ProtoMember(2, Name=@"selfRoleIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<long> selfRoleIds
		{
			get { return _selfRoleIds; }
		}
		private readonly global::System.Collections.Generic.List<long> _targetRoleIds = new global::System.Collections.Generic.List<long>();
		[global::ProtoBuf.ProtoMember(3, Name=@"targetRoleIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<long> targetRoleIds
		{
			get { return _targetRoleIds; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
