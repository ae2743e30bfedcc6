/*
 * Detail reply built from a shared base item, a repeated list of target items, an optional login
 * shape item and two flags, login and hasShape. Nested message members stay null when their field
 * is missing, so readers check baseItem and loginItem before use; the list itself is never null.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2820_MarketTargetDetailRespMessage")]
	public class C2820_MarketTargetDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C2820_MarketTargetDetailRespMessage() {}

		private MarketBaseItem _baseItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketBaseItem baseItem
		{
			get { return _baseItem; }
			set { _baseItem = value; }
		}
		/// <summary>
		/// Readonly and created up front: protobuf-net appends each repeated entry into this
		/// existing list while reading, and an empty list writes no bytes. With no setter, callers
		/// fill it through Add.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MarketTargetItem> _targetList = new global::System.Collections.Generic.List<MarketTargetItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"targetList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MarketTargetItem> targetList
		{
			get { return _targetList; }
		}
		private MarketTargetShapeItem _loginItem;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"loginItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketTargetShapeItem loginItem
		{
			get { return _loginItem; }
			set { _loginItem = value; }
		}
		/// <summary>
		/// False is the DefaultValue and is omitted, so only true travels over the wire.
		/// </summary>
		private bool _login = default(bool);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"login", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool login
		{
			get { return _login; }
			set { _login = value; }
		}
		/// <summary>
		/// Same rule as login: false is not written and absent reads as false.
		/// </summary>
		private bool _hasShape = default(bool);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hasShape", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool hasShape
		{
			get { return _hasShape; }
			set { _hasShape = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
