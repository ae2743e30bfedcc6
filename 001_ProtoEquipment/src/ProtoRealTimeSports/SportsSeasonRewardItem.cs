/*
 * Groups DropRewardItem sub-messages from ProtoDrop under one varint type. It is the element type
 * of C0683_SportsSeasonRewardRespMessage's reward list, so each reward is nested two messages
 * deep.
 */
using ProtoDrop;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace ProtoRealTimeSports
{
	[Serializable, ProtoContract(Name="SportsSeasonRewardItem")]
	public class SportsSeasonRewardItem : IExtensible
	{
		private int _type;

		private IExtension extensionObject;

		private readonly List<DropRewardItem> _rewardItems = new List<DropRewardItem>();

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
		/// Repeated field 2: each drop reward is a length-prefixed message appended here during
		/// reading, and an empty list writes nothing.
		/// </summary>
		[ProtoMember(2, Name="rewardItems", DataFormat=DataFormat.Default)]
		public List<DropRewardItem> rewardItems
		{
			get
			{
				return this._rewardItems;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
