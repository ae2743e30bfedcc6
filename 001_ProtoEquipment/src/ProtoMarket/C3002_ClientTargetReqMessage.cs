/*
 * Request that reports client details: a delay value, network type, local IP, code and resource
 * version strings, phone and OS type, a run count, and device identifiers (imei, idfa,
 * macAddress). All but delay and runTimes are strings that start empty, and every field is
 * optional, so a sender fills only what it has and the rest stays off the wire.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C3002_ClientTargetReqMessage")]
	public class C3002_ClientTargetReqMessage : global::ProtoBuf.IExtensible
	{
		public C3002_ClientTargetReqMessage() {}

		/// <summary>
		/// delay is a raw int with no range checks here; a value of 0 is not written.
		/// </summary>
		private int _delay = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"delay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int delay
		{
			get { return _delay; }
			set { _delay = value; }
		}
		private string _netType = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"netType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string netType
		{
			get { return _netType; }
			set { _netType = value; }
		}
		/// <summary>
		/// localIp is free text: nothing here parses or validates the address format.
		/// </summary>
		private string _localIp = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"localIp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string localIp
		{
			get { return _localIp; }
			set { _localIp = value; }
		}
		/// <summary>
		/// codeVersion and resVersion are two separate strings on tags 4 and 5, so code and
		/// resource versions can be reported independently.
		/// </summary>
		private string _codeVersion = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"codeVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string codeVersion
		{
			get { return _codeVersion; }
			set { _codeVersion = value; }
		}
		private string _resVersion = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"resVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string resVersion
		{
			get { return _resVersion; }
			set { _resVersion = value; }
		}
		private string _phoneType = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"phoneType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string phoneType
		{
			get { return _phoneType; }
			set { _phoneType = value; }
		}
		private string _osType = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"osType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string osType
		{
			get { return _osType; }
			set { _osType = value; }
		}
		/// <summary>
		/// runTimes is an int counter; as with delay, zero is the default and is skipped on write.
		/// </summary>
		private int _runTimes = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"runTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int runTimes
		{
			get { return _runTimes; }
			set { _runTimes = value; }
		}
		/// <summary>
		/// imei, idfa and macAddress on tags 9 to 11 are plain optional strings; a platform that
		/// lacks one of them can leave it empty and it will not be sent.
		/// </summary>
		private string _imei = "";
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"imei", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string imei
		{
			get { return _imei; }
			set { _imei = value; }
		}
		private string _idfa = "";
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"idfa", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string idfa
		{
			get { return _idfa; }
			set { _idfa = value; }
		}
		private string _macAddress = "";
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"macAddress", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string macAddress
		{
			get { return _macAddress; }
			set { _macAddress = value; }
		}

		/// <summary>
		/// Keeps fields whose tags this class does not declare, for example anything past tag 11,
		/// so serializing the message again does not lose them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
