/*
 * Notifies a match with three ints, battleMaxTime, panelLevel and time, at tags 1, 2 and 4, and a
 * repeated list of MeleeFourTeamItem entries at tag 3. Each team entry is written as its own
 * length-prefixed sub-message, in list order.
 */
using System;
using System.Collections.Generic;
namespace ProtoMeleeFour
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1525_MeleeFourMatchNotifyMessage")]
	public class C1525_MeleeFourMatchNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1525_MeleeFourMatchNotifyMessage() {}

		private int _battleMaxTime = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleMaxTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleMaxTime
		{
			get { return _battleMaxTime; }
			set { _battleMaxTime = value; }
		}
		private int _panelLevel = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"panelLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int panelLevel
		{
			get { return _panelLevel; }
			set { _panelLevel = value; }
		}
		/// <summary>
		/// The list is created once and has no setter, so deserialising adds decoded teams to this
		/// same list. Merging into a reused instance therefore appends rather than replaces, and an
		/// empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MeleeFourTeamItem> _items = new global::System.Collections.Generic.List<MeleeFourTeamItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MeleeFourTeamItem> items
		{
			get { return _items; }
		}
		private int _time = default(int);
		/// <summary>
		/// Tag 4 comes after the list in numbering, and protobuf-net writes members in tag order,
		/// so time follows every team entry on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int time
		{
			get { return _time; }
			set { _time = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
