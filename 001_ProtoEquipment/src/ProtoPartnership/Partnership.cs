/*
 * Declares protobuf-net contracts for the partnership messages: two requests with no fields, a
 * refresh response and the slot item used inside it. The response carries a status code, info
 * text, a slot list and nested cost, task-count and probability items. Each PartnershipSlotItem in
 * turn nests a PartnershipTaskItem, so decoding walks down these levels. The classes hold no logic
 * and share no state; only the ProtoMember tags fix the wire layout.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoCommon;

namespace ProtoPartnership
{
	/// <summary>
	/// Has no data members, so it encodes to an empty body unless unknown fields were kept in its
	/// extension store.
	/// </summary>
	[ProtoContract(Name = @"C1850_PartnershipRefreshReqMessage")]
	[global::System.Serializable]
	public class C1850_PartnershipRefreshReqMessage : IExtensible
	{
		private IExtension extensionObject;
		
		public C1850_PartnershipRefreshReqMessage() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}


	/// <summary>
	/// Likewise empty; it differs from the refresh request only by its class, not by its bytes.
	/// </summary>
	[ProtoContract(Name = @"C1851_PartnershipIntoReqMessage")]
	[global::System.Serializable]
	public class C1851_PartnershipIntoReqMessage : IExtensible
	{
		private IExtension extensionObject;
		
		public C1851_PartnershipIntoReqMessage() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	

	/// <summary>
	/// Members are declared out of tag order (1, 2, 4, 5, 6, 7, 14, 8); protobuf-net orders them by
	/// tag on the wire. No member uses tag 3 or tags 9 to 13, so such fields in incoming data go to
	/// the extension store.
	/// </summary>
	[ProtoContract(Name = @"C1850_PartnershipRefreshRespMessage")]
	[global::System.Serializable]
	public class C1850_PartnershipRefreshRespMessage : IExtensible
	{

		private TokenTypeValueItem _cost;
		private PartnershipTaskNumItem _taskNum;
		/// <summary>
		/// Readonly and never null; decoded slots are appended in wire order.
		/// </summary>
		private readonly List<PartnershipSlotItem> _slotList = new List<PartnershipSlotItem>();

		private PartnershipProbabilityItem _addProbability;
		private int _success;
		private string _info = string.Empty;
		
		private int _refreshSecondLength;

		private int _type;

		private IExtension extensionObject;
		
		public C1850_PartnershipRefreshRespMessage() {}
		
		[ProtoMember(1, IsRequired = false, Name = @"success", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int success
		{
			get { return _success; }
			set { _success = value; }
		}

		[ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		
		[ProtoMember(4, IsRequired = false, Name = @"refreshSecondLength", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int refreshSecondLength
		{
			get { return _refreshSecondLength; }
			set { _refreshSecondLength = value; }
		}
		
		[ProtoMember(5, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		
		[ProtoMember(6, Name = @"slotList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PartnershipSlotItem> slotList
		{
			get { return _slotList; }
		}
		
		[ProtoMember(7, IsRequired = false, Name = @"addProbability", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PartnershipProbabilityItem addProbability
		{
			get { return _addProbability; }
			set { _addProbability = value; }
		}
		
		/// <summary>
		/// Tag 14 is still below 16, so its key fits in one byte: (14 &lt;&lt; 3) | 2 = 114, or
		/// 0x72, for a length-delimited nested message.
		/// </summary>
		[ProtoMember(14, IsRequired = false, Name = @"cost", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public TokenTypeValueItem cost
		{
			get { return _cost; }
			set { _cost = value; }
		}
		
		/// <summary>
		/// Declared after tag 14, yet encoding writes it before cost because protobuf-net orders
		/// members by tag.
		/// </summary>
		[ProtoMember(8, IsRequired = false, Name = @"taskNum", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PartnershipTaskNumItem taskNum
		{
			get { return _taskNum; }
			set { _taskNum = value; }
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}


	

}






namespace ProtoPartnership
{
	
	[ProtoContract(Name = @"PartnershipSlotItem")]
	[global::System.Serializable]
	public class PartnershipSlotItem : IExtensible
	{
		/// <summary>
		/// A slotId of 0 is the default and is not written.
		/// </summary>
		private int _slotId;
		/// <summary>
		/// The task nested under a slot; null unless set, and a slot decoded without tag 2 has task
		/// null.
		/// </summary>
		private PartnershipTaskItem _task;
		private IExtension extensionObject;
		
		public PartnershipSlotItem() {}
		
		[ProtoMember(1, IsRequired = false, Name = @"slotId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int slotId
		{
			get { return _slotId; }
			set { _slotId = value; }
		}
		
		[ProtoMember(2, IsRequired = false, Name = @"task", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PartnershipTaskItem task
		{
			get { return _task; }
			set { _task = value; }
		}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
