/*
 * Response message for a transfer panel. It carries a description string and two counters, times
 * and totalTimes, which are optional varint integers under tags 2 and 3.
 */
using System;
using System.Collections.Generic;
namespace ProtoTransfer
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1740_TransferPanelRespMessage")]
	public class C1740_TransferPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1740_TransferPanelRespMessage() {}

		private string _desc = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		/// <summary>
		/// Both counters default to 0 and are left off the wire when 0, so a reader can't tell a
		/// zero that was sent from an absent value. The class keeps no relation between times and
		/// totalTimes, and each is set on its own.
		/// </summary>
		private int _times = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int times
		{
			get { return _times; }
			set { _times = value; }
		}
		private int _totalTimes = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"totalTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int totalTimes
		{
			get { return _totalTimes; }
			set { _totalTimes = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
