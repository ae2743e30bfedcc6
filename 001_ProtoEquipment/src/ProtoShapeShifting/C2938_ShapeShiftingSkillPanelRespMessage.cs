/*
 * Returns instanceId at tag 1 together with a list of ShapeShiftingSkillItem at tag 2.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2938_ShapeShiftingSkillPanelRespMessage")]
	public class C2938_ShapeShiftingSkillPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C2938_ShapeShiftingSkillPanelRespMessage() {}

		private string _instanceId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"instanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string instanceId
		{
			get { return _instanceId; }
			set { _instanceId = value; }
		}
		/// <summary>
		/// Readonly and never null, and protobuf-net adds decoded items to it. An empty list writes
		/// nothing, so the reader gets an empty list, not null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ShapeShiftingSkillItem> _skillItems = new global::System.Collections.Generic.List<ShapeShiftingSkillItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"skillItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ShapeShiftingSkillItem> skillItems
		{
			get { return _skillItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
