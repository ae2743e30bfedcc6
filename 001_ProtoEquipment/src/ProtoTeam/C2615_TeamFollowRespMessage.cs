/*
 * Response with a text field and two ints: info under tag 1, status under tag 2 and follow under
 * tag 3. Any field left at "" or 0 is dropped on write.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeam
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2615_TeamFollowRespMessage")]
	public class C2615_TeamFollowRespMessage : global::ProtoBuf.IExtensible
	{
		public C2615_TeamFollowRespMessage() {}

		/// <summary>
		/// A string read from the wire replaces the "" initializer. When tag 1 is absent the empty
		/// string remains.
		/// </summary>
		private string _info = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		/// <summary>
		/// status and follow are independent varints. Nothing here checks their values, so any int,
		/// including negatives, round-trips as set.
		/// </summary>
		private int _status = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		private int _follow = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"follow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int follow
		{
			get { return _follow; }
			set { _follow = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
