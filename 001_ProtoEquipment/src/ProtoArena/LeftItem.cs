/*
 * Defines a contract of a role name string at tag 1 and a nested ShapeItem from ProtoCommon at tag
 * 2. The shape is written as a length-delimited sub-message only when it is not null.
 */
namespace ProtoArena
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LeftItem")]
	public class LeftItem : global::ProtoBuf.IExtensible
	{
		public LeftItem() {}

		private string _roleName = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}

		/// <summary>
		/// Null by default. A message without tag 2 leaves it null.
		/// </summary>
		private global::ProtoCommon.ShapeItem _shapeItem = default(global::ProtoCommon.ShapeItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.ShapeItem shapeItem
		{
			get { return _shapeItem; }
			set { _shapeItem = value; }
		}

		/// <summary>
		/// Lazily created store for fields this contract does not declare.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
