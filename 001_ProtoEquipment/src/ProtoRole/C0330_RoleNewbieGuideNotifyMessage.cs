/*
 * Carries a list of integer guide ids as repeated protobuf field 1, encoded as TwosComplement
 * varints.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0330_RoleNewbieGuideNotifyMessage")]
	public class C0330_RoleNewbieGuideNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0330_RoleNewbieGuideNotifyMessage() {}

		/// <summary>
		/// No packed option is set, so each id is written with its own field-1 tag. Decoding
		/// appends the ids to this existing, never-null list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _guideList = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(1, Name=@"guideList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> guideList
		{
			get { return _guideList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
