/*
 * Carries an int indexId at tag 1 and a string instanceId at tag 2. This is the reverse of C2937
 * and C2938, where instanceId is tag 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2940_ShapeShiftingGroupSelectReqMessage")]
	public class C2940_ShapeShiftingGroupSelectReqMessage : global::ProtoBuf.IExtensible
	{
		public C2940_ShapeShiftingGroupSelectReqMessage() {}

		/// <summary>
		/// indexId 0 is the default and is left off the wire, so a receiver reads 0 either way.
		/// </summary>
		private int _indexId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}
		/// <summary>
		/// Empty string by default; an empty value is not written.
		/// </summary>
		private string _instanceId = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"instanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
