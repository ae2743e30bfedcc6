/*
 * Carries a notification made of an integer icon id and two strings, title and details, as
 * protobuf fields 1 to 3. Each field has a default (0 or ""), and a field equal to its default is
 * left off the wire. A receiver therefore sees the same value whether the sender set it explicitly
 * or never set it.
 */
using System;
using System.Collections.Generic;
namespace ProtoReward
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1018_RewardAchieveReachNotifyMessage")]
	public class C1018_RewardAchieveReachNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1018_RewardAchieveReachNotifyMessage() {}

		/// <summary>
		/// Varint-encoded. A negative id would take ten bytes on the wire, while small positive ids
		/// take one or two.
		/// </summary>
		private int _iconId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}
		/// <summary>
		/// Field 2 starts as "" rather than null. An empty title is not written, and reading a
		/// message without it leaves "".
		/// </summary>
		private string _title = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}
		private string _details = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"details", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string details
		{
			get { return _details; }
			set { _details = value; }
		}

		/// <summary>
		/// Unknown fields from a newer peer are stored here by protobuf-net. They are written back
		/// out if this object is encoded again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
