/*
 * Battle-result notification that pairs scalar counters with a list of RewardTokenItem
 * sub-messages. The list is readonly and created with the object, so callers fill it with Add
 * rather than assigning a new list.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Collections.Generic;
namespace ProtoRealTimeSports
{
	/// <summary>
	/// type, rewardTokenItem, curIntegral, integral, continuity and battleTime are fields 1 to 6.
	/// Each number defaults to 0 and is left off the wire when 0, so a zero reads the same as none
	/// sent.
	/// </summary>
	[Serializable, ProtoContract(Name="C0685_SportsBattleResultNotifyMessage")]
	public class C0685_SportsBattleResultNotifyMessage : IExtensible
	{
		private int _type;

		private int _curIntegral;

		private int _integral;

		private int _continuity;

		private int _battleTime;

		private IExtension extensionObject;

		private readonly List<RewardTokenItem> _rewardTokenItem = new List<RewardTokenItem>();

		[ProtoMember(1, IsRequired=false, Name="type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
			}
		}

		/// <summary>
		/// Not packed: each token becomes a separate tag-2 entry holding a length-prefixed
		/// RewardTokenItem. By field-number order, these entries are written after type and before
		/// curIntegral.
		/// </summary>
		[ProtoMember(2, Name="rewardTokenItem", DataFormat=DataFormat.Default)]
		public List<RewardTokenItem> rewardTokenItem
		{
			get
			{
				return this._rewardTokenItem;
			}
		}

		/// <summary>
		/// curIntegral and integral are separate fields 3 and 4, and nothing in this class derives
		/// one from the other.
		/// </summary>
		[ProtoMember(3, IsRequired=false, Name="curIntegral", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int curIntegral
		{
			get
			{
				return this._curIntegral;
			}
			set
			{
				this._curIntegral = value;
			}
		}

		[ProtoMember(4, IsRequired=false, Name="integral", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int integral
		{
			get
			{
				return this._integral;
			}
			set
			{
				this._integral = value;
			}
		}

		[ProtoMember(5, IsRequired=false, Name="continuity", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int continuity
		{
			get
			{
				return this._continuity;
			}
			set
			{
				this._continuity = value;
			}
		}

		/// <summary>
		/// Plain varint: a battleTime of 3600 takes two bytes, while any negative value takes ten.
		/// </summary>
		[ProtoMember(6, IsRequired=false, Name="battleTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int battleTime
		{
			get
			{
				return this._battleTime;
			}
			set
			{
				this._battleTime = value;
			}
		}

		/// <summary>
		/// Keeps fields unknown to this class so re-serializing preserves them.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
