/*
 * Shape change request carrying one integer id in a private field behind a get/set property.
 */
using System;
using System.Collections.Generic;
namespace ProtoMount
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0753_MountShapeChangeReqMessage")]
	public class C0753_MountShapeChangeReqMessage : global::ProtoBuf.IExtensible
	{
		public C0753_MountShapeChangeReqMessage() {}

		private int _id = default(int);
		/// <summary>
		/// Field 1 as a varint: an id of 0 equals the default and is left out, giving an empty body
		/// that reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
