/*
 * Carries the result of one Lucky execution: a crit value, an info text, a success flag, updated
 * max and surplus counts, the token gained, and the cost and gain of the next try. The counts and
 * next-try fields use the same types as the panel's fields. tokenGain is the exception: here it is
 * a nested item, whereas the panel's is an int.
 */
namespace ProtoLucky
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1751_LuckyExecuteRespMessage")]
	public class C1751_LuckyExecuteRespMessage : global::ProtoBuf.IExtensible
	{
		public C1751_LuckyExecuteRespMessage() {}

		/// <summary>
		/// Field 1, an int that decodes to 0 when absent.
		/// </summary>
		private int _crit;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"crit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int crit
		{
			get { return _crit; }
			set { _crit = value; }
		}

		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private int _maxTimes;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"maxTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxTimes
		{
			get { return _maxTimes; }
			set { _maxTimes = value; }
		}

		/// <summary>
		/// success defaults to false and is not written at false, so a missing field reads as
		/// false.
		/// </summary>
		private bool _success;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}

		private int _surplusTimes;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"surplusTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int surplusTimes
		{
			get { return _surplusTimes; }
			set { _surplusTimes = value; }
		}

		/// <summary>
		/// This tokenGain is a nested TokenTypeValueItem that is null when absent, unlike the
		/// panel's int tokenGain, so code copying between the two must convert.
		/// </summary>
		private global::ProtoCommon.TokenTypeValueItem _tokenGain = default(global::ProtoCommon.TokenTypeValueItem);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tokenGain", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.TokenTypeValueItem tokenGain
		{
			get { return _tokenGain; }
			set { _tokenGain = value; }
		}

		/// <summary>
		/// tokenNextCost has the same type as the panel's tokenCost, and tokenNextGain below is an
		/// int like the panel's tokenGain.
		/// </summary>
		private global::ProtoCommon.TokenTypeValueItem _tokenNextCost = default(global::ProtoCommon.TokenTypeValueItem);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"tokenNextCost", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.TokenTypeValueItem tokenNextCost
		{
			get { return _tokenNextCost; }
			set { _tokenNextCost = value; }
		}

		private int _tokenNextGain;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"tokenNextGain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tokenNextGain
		{
			get { return _tokenNextGain; }
			set { _tokenNextGain = value; }
		}

		/// <summary>
		/// Store for undeclared fields, created lazily on request.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
