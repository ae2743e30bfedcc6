/*
 * Reply with an int darkType at tag 1, an int flag at tag 2 and an info string at tag 3, all
 * optional and skipped on write when at their defaults.
 */
namespace ProtoBattlefield
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0798_BattlefieldApplyRespMessage")]
	public class C0798_BattlefieldApplyRespMessage : global::ProtoBuf.IExtensible
	{
		public C0798_BattlefieldApplyRespMessage() {}

		private int _darkType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"darkType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int darkType
		{
			get { return _darkType; }
			set { _darkType = value; }
		}

		/// <summary>
		/// flag is a plain int with no enum attached here, so any value the sender puts in passes
		/// through unchanged, and a missing tag reads as 0.
		/// </summary>
		private int _flag;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int flag
		{
			get { return _flag; }
			set { _flag = value; }
		}

		/// <summary>
		/// info decodes to the empty string when tag 3 is absent.
		/// </summary>
		private string _info = string.Empty;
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
