/*
 * Reply to the target receive request: it returns a login shape item, the market id, one target
 * item, a text info, a status code and a login flag. Member order differs from the detail reply,
 * where loginItem is tag 3 while here it is tag 1; the tag numbers, not member positions, define
 * the wire layout.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2821_MarketTargetReceiveRespMessage")]
	public class C2821_MarketTargetReceiveRespMessage : global::ProtoBuf.IExtensible
	{
		public C2821_MarketTargetReceiveRespMessage() {}

		private MarketTargetShapeItem _loginItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"loginItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketTargetShapeItem loginItem
		{
			get { return _loginItem; }
			set { _loginItem = value; }
		}
		private int _marketId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"marketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}
		/// <summary>
		/// A single target entry rather than the list of the detail reply; it has no initializer,
		/// so it is null when field 3 is absent and must be checked before use.
		/// </summary>
		private MarketTargetItem _targetItem;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"targetItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketTargetItem targetItem
		{
			get { return _targetItem; }
			set { _targetItem = value; }
		}
		private string _info = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		/// <summary>
		/// Zero equals the DefaultValue, so it is omitted on the wire and reads back as 0.
		/// </summary>
		private int _status = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		/// <summary>
		/// Only true is written; false and an absent field both read as false.
		/// </summary>
		private bool _login = default(bool);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"login", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool login
		{
			get { return _login; }
			set { _login = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
