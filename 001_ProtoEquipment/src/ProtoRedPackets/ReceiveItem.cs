/*
 * Element contract for one entry of RedPacketsDataItem.receiveItems, with an integer id, a name
 * string and four more integers under tags 1 to 6. Each entry is written as a length-delimited
 * sub-message inside its parent, so the wire order matches the order of the parent's list.
 */
using System;
using System.Collections.Generic;
namespace ProtoRedPackets
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReceiveItem")]
	public class ReceiveItem : global::ProtoBuf.IExtensible
	{
		public ReceiveItem() {}

		/// <summary>
		/// Integers equal to zero are left out when writing. An entry with every field at its
		/// default therefore costs only its tag and a zero length prefix inside the parent.
		/// </summary>
		private int _roleId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private string _roleName = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}
		/// <summary>
		/// The same int money field sits under tag 5 in C0723_RedPacketsRobRespMessage but under
		/// tag 3 here. Tags are numbered per contract, so the two numbers need not match, and
		/// neither can be changed without matching the other side.
		/// </summary>
		private int _money = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int money
		{
			get { return _money; }
			set { _money = value; }
		}
		private int _tokenType = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tokenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tokenType
		{
			get { return _tokenType; }
			set { _tokenType = value; }
		}
		private int _career = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int career
		{
			get { return _career; }
			set { _career = value; }
		}
		private int _headIcon = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"headIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int headIcon
		{
			get { return _headIcon; }
			set { _headIcon = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
