/*
 * Holds one protobuf-net message: a nested MarketBaseItem, two repeated lists of ReachTitleItem
 * and ReachRewardItem, and five scalar fields that mix integers and text. Both lists are get-only
 * and grow in place as their tags are read, while the scalars and the nested item come in through
 * setters. Nothing in this class links the two lists to each other or to roleReachCount, so any
 * pairing between them is left to the code that reads the message.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2852_ReachDayRespMessage")]
	public class C2852_ReachDayRespMessage : global::ProtoBuf.IExtensible
	{
		public C2852_ReachDayRespMessage() {}
		
		/// <summary>
		/// Left null when tag 1 is absent.
		/// </summary>
		private MarketBaseItem _baseItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketBaseItem baseItem
		{
			get { return _baseItem; }
			set { _baseItem = value; }
		}
		/// <summary>
		/// Entries for tags 2 and 3 may interleave on the wire. protobuf-net sends each one to its
		/// own list by tag and keeps the relative order within each list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ReachTitleItem> _reachTitleItems = new global::System.Collections.Generic.List<ReachTitleItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"reachTitleItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ReachTitleItem> reachTitleItems
		{
			get { return _reachTitleItems; }
		}
  
		private readonly global::System.Collections.Generic.List<ReachRewardItem> _reachRewardItems = new global::System.Collections.Generic.List<ReachRewardItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"reachRewardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ReachRewardItem> reachRewardItems
		{
			get { return _reachRewardItems; }
		}
  
		private int _roleReachCount = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleReachCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleReachCount
		{
			get { return _roleReachCount; }
			set { _roleReachCount = value; }
		}

		/// <summary>
		/// bipName and title stay string.Empty unless the sender writes a nonempty value.
		/// </summary>
		private string _bipName = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bipName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string bipName
		{
			get { return _bipName; }
			set { _bipName = value; }
		}
  
		private string _title = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}
  
		/// <summary>
		/// battleScore is stored as sent, and a value of 0 is indistinguishable from absent.
		/// </summary>
		private int _battleScore = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}

		/// <summary>
		/// remainTime is a signed varint, so a value of 3600 encodes in two bytes, and 0 is not
		/// sent.
		/// </summary>
		private int _remainTime = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainTime
		{
			get { return _remainTime; }
			set { _remainTime = value; }
		}
		/// <summary>
		/// Keeps tags this class does not declare so they survive a round trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
