/*
 * Item contract with a single optional int, iconId, at tag 1, written as a varint and skipped when
 * it is 0, so a default item is zero bytes long.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleBuffListItem")]
	public class RoleBuffListItem : global::ProtoBuf.IExtensible
	{
		public RoleBuffListItem() {}


		private int _iconId = default(int);
		/// <summary>
		/// iconId = 300 encodes as 08 AC 02; a negative id costs ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
