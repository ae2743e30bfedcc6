/*
 * Reports a finished match as a numeric type plus one TeamBattleSideItem for each side. Both side
 * items start null; protobuf-net writes a side only when it is set, nesting its bytes behind a
 * length prefix, and on reading creates the object only if that field arrives.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeamBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1617_TeamBattleResultNotifyMessage")]
	public class C1617_TeamBattleResultNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1617_TeamBattleResultNotifyMessage() {}

		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// Readers must check for null: a message decoded without field 2 leaves selfItem unset,
		/// and targetItem behaves the same for field 3.
		/// </summary>
		private TeamBattleSideItem _selfItem;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"selfItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public TeamBattleSideItem selfItem
		{
			get { return _selfItem; }
			set { _selfItem = value; }
		}
		private TeamBattleSideItem _targetItem;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"targetItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public TeamBattleSideItem targetItem
		{
			get { return _targetItem; }
			set { _targetItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
