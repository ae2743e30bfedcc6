/*
 * Describes one buff on a role as an 18-field protobuf-net contract. The fields cover the role
 * that holds the buff and the buff's id and type. They also carry two timing values, a display
 * icon pair, a stack layer, four flags, and the caster that applied it. The id of a buff it
 * displaced is included as well. C0302_RoleBuffUpdateNotifyMessage sends a list of these. Every
 * field has a default (0, false, "" or 0f), and any field at its default is skipped when encoding.
 * The receiver then sees that default again, whether or not the sender set it.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuffItem")]
	public class BuffItem : global::ProtoBuf.IExtensible
	{
		public BuffItem() {}

		/// <summary>
		/// Field 1. Distinct from icon in field 7, since both are ints with different tags, so
		/// swapping them would not break decoding, only meaning.
		/// </summary>
		private int _iconId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}
		/// <summary>
		/// Together with roleId, identifies which role the buff belongs to. The removal and reset
		/// replies use the same pair.
		/// </summary>
		private int _roleType = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleType
		{
			get { return _roleType; }
			set { _roleType = value; }
		}
		private int _roleId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		/// <summary>
		/// Field 4. The removal and reset messages refer to a buff by this same kind of id.
		/// </summary>
		private int _buffId = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"buffId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int buffId
		{
			get { return _buffId; }
			set { _buffId = value; }
		}
		private int _buffType = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"buffType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int buffType
		{
			get { return _buffType; }
			set { _buffType = value; }
		}
		/// <summary>
		/// An int, while remainTime is a float. The two are encoded differently: persistTime as a
		/// varint, remainTime as a fixed four-byte value.
		/// </summary>
		private int _persistTime = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"persistTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int persistTime
		{
			get { return _persistTime; }
			set { _persistTime = value; }
		}
		private int _icon = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int icon
		{
			get { return _icon; }
			set { _icon = value; }
		}
		/// <summary>
		/// FixedSize float, so a fractional value such as 1.5 keeps its exact bits on the wire. 0f
		/// is not sent.
		/// </summary>
		private float _remainTime = default(float);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float remainTime
		{
			get { return _remainTime; }
			set { _remainTime = value; }
		}
		private int _effectId = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"effectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int effectId
		{
			get { return _effectId; }
			set { _effectId = value; }
		}
		private string _buffName = "";
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"buffName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string buffName
		{
			get { return _buffName; }
			set { _buffName = value; }
		}
		/// <summary>
		/// Int in field 11. A layer of 0 is the default and is not written.
		/// </summary>
		private int _layer = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"layer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int layer
		{
			get { return _layer; }
			set { _layer = value; }
		}
		/// <summary>
		/// Bool fields 12 to 14 default to false. Only a true value is written, as a one-byte
		/// varint after its tag.
		/// </summary>
		private bool _reading = default(bool);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"reading", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool reading
		{
			get { return _reading; }
			set { _reading = value; }
		}
		private bool _dieLost = default(bool);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"dieLost", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool dieLost
		{
			get { return _dieLost; }
			set { _dieLost = value; }
		}
		private bool _transLost = default(bool);
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"transLost", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool transLost
		{
			get { return _transLost; }
			set { _transLost = value; }
		}
		/// <summary>
		/// Field 15. With casterType in field 16 it names who applied the buff, in the same id and
		/// type pair form that roleId and roleType use for the holder.
		/// </summary>
		private int _casterId = default(int);
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"casterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int casterId
		{
			get { return _casterId; }
			set { _casterId = value; }
		}
		private int _casterType = default(int);
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"casterType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int casterType
		{
			get { return _casterType; }
			set { _casterType = value; }
		}
		/// <summary>
		/// Field 17. 0 is the default and is omitted, so a receiver cannot tell "no replaced buff"
		/// from an explicit 0.
		/// </summary>
		private int _replacedBuffId = default(int);
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"replacedBuffId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int replacedBuffId
		{
			get { return _replacedBuffId; }
			set { _replacedBuffId = value; }
		}
		/// <summary>
		/// Bool in field 18. The removal and reset replies use the same name as their field 4.
		/// </summary>
		private bool _versionNew = default(bool);
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"versionNew", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool versionNew
		{
			get { return _versionNew; }
			set { _versionNew = value; }
		}

		/// <summary>
		/// Stores unknown fields read from the wire so that re-encoding keeps them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
