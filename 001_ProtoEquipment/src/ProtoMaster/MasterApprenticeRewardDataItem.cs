using System;
using System.Collections.Generic;
namespace ProtoMaster
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MasterApprenticeRewardDataItem")]
	public class MasterApprenticeRewardDataItem : global::ProtoBuf.IExtensible
	{
		public MasterApprenticeRewardDataItem() {}

		private int _score = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		private readonly global::System.Collections.Generic.List<int> _masterRewardItems = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(2, Name=@"masterRewardItems", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> masterRewardItems
		{
			get { return _masterRewardItems; }
		}
		private readonly global::System.Collections.Generic.List<int> _apprenticeRrewardItems = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(3, Name=@"apprenticeRrewardItems", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> apprenticeRrewardItems
		{
			get { return _apprenticeRrewardItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
