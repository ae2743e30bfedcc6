/*
 * Response message that returns the experience value as a fixed four-byte float, together with an
 * integer result code and an info string.
 */
using System;
using System.Collections.Generic;
namespace ProtoTrain
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1757_TrainTrainRespMessage")]
	public class C1757_TrainTrainRespMessage : global::ProtoBuf.IExtensible
	{
		public C1757_TrainTrainRespMessage() {}

		/// <summary>
		/// The field has no explicit initializer but still starts at 0, which matches the declared
		/// default. An experience of 0 is therefore never written.
		/// </summary>
		private float _curExp;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curExp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float curExp
		{
			get { return _curExp; }
			set { _curExp = value; }
		}
		/// <summary>
		/// A result of 0 is left off the wire like any default value, so the reader gets 0 whether
		/// or not the sender set it.
		/// </summary>
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private string _info = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
