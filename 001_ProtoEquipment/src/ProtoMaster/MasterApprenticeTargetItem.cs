/*
 * Carries the live state of one target: a progress counter, a status and an id on tags 1 to 3. All
 * three are varint ints that are omitted from the wire when zero.
 */
using System;
using System.Collections.Generic;
namespace ProtoMaster
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MasterApprenticeTargetItem")]
	public class MasterApprenticeTargetItem : global::ProtoBuf.IExtensible
	{
		public MasterApprenticeTargetItem() {}

		/// <summary>
		/// Progress comes first as tag 1 here, whereas targetId is tag 1 in the request message.
		/// Each message numbers its own fields independently.
		/// </summary>
		private int _progress = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int progress
		{
			get { return _progress; }
			set { _progress = value; }
		}
		/// <summary>
		/// Shares its name and varint encoding with targetStatus in
		/// C2947_MasterApprenticeTargetReceiveRespMessage. Zero can't be told apart from an absent
		/// field.
		/// </summary>
		private int _targetStatus = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"targetStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetStatus
		{
			get { return _targetStatus; }
			set { _targetStatus = value; }
		}
		private int _targetId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"targetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetId
		{
			get { return _targetId; }
			set { _targetId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
