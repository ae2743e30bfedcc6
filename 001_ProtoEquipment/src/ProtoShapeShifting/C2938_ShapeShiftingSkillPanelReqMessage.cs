/*
 * Single string field, instanceId, at tag 1, plus extension storage for unknown tags.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2938_ShapeShiftingSkillPanelReqMessage")]
	public class C2938_ShapeShiftingSkillPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C2938_ShapeShiftingSkillPanelReqMessage() {}

		/// <summary>
		/// Empty by default and not written then, so a request with an empty id encodes no fields.
		/// </summary>
		private string _instanceId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"instanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string instanceId
		{
			get { return _instanceId; }
			set { _instanceId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
