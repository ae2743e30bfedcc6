/*
 * Carries a notice with one float time under tag 1, and a time of zero is not written.
 */
using System;
using System.Collections.Generic;
namespace ProtoMelee
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0287_MeleeEnterNotifyMessage")]
	public class C0287_MeleeEnterNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0287_MeleeEnterNotifyMessage() {}

		private float _time = default(float);
		/// <summary>
		/// FixedSize makes the float a 4-byte fixed32 value after key byte 13, so every non-zero
		/// time costs five bytes, and negative or fractional values pass unchanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float time
		{
			get { return _time; }
			set { _time = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
