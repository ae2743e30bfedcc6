/*
 * Holds the protobuf-net payload of command 1743 in the ProtoSquareDance enum: a text, a float and
 * a nested ProtoCommon.PointItem under tags 1, 2 and 3. Every field is optional. A field left
 * equal to its DefaultValue is not written, and a reader that finds it absent keeps that same
 * default.
 */
using System;
using System.Collections.Generic;
namespace ProtoSquareDance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1743_SquareDancePanelRespMessage")]
	public class C1743_SquareDancePanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1743_SquareDancePanelRespMessage() {}

		private string _desc = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		private float _remainTime = default(float);
		/// <summary>
		/// FixedSize writes the float as four raw bytes instead of a varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float remainTime
		{
			get { return _remainTime; }
			set { _remainTime = value; }
		}
		private ProtoCommon.PointItem _point;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.PointItem point
		{
			get { return _point; }
			set { _point = value; }
		}

		/// <summary>
		/// Unknown tags read from the wire are kept here, created on first need through
		/// GetExtensionObject, so they go out again when the object is reserialized.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
