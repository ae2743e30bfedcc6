/*
 * Replies to a PK type change with an integer state, the resulting pkType and an error text, as
 * protobuf fields 1 to 3. Each field has a default of 0 or "", and any field left at its default
 * is not written.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0311_PKTypeSetRespMessage")]
	public class C0311_PKTypeSetRespMessage : global::ProtoBuf.IExtensible
	{
		public C0311_PKTypeSetRespMessage() {}

		/// <summary>
		/// Field 1. A 0 state is omitted and reads back as 0.
		/// </summary>
		private int _state = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}
		/// <summary>
		/// Field 2. It uses the same field number 1 name pkType as the request, but here it is tag
		/// 2.
		/// </summary>
		private int _pkType = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pkType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pkType
		{
			get { return _pkType; }
			set { _pkType = value; }
		}
		/// <summary>
		/// Starts as "", never null. An empty string is not written.
		/// </summary>
		private string _errorInfo = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"errorInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string errorInfo
		{
			get { return _errorInfo; }
			set { _errorInfo = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
