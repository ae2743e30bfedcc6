using ProtoBuf;
using System;
using System.ComponentModel;
using System.Collections.Generic;
namespace ProtoRealTimeSports
{
	/// <summary>
	/// type is field 1 and integral is field 4. Both default to 0 and are left off the wire when 0,
	/// so a zero reads the same as none sent.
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

		/// <summary>
		/// Readonly and never replaced, so it is an empty list, not null, when the message holds no
		/// tokens.
		/// </summary>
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

		public List<RewardTokenItem> rewardTokenItem
		{
			get
			{
				return this._rewardTokenItem;
			}
		}

		[DefaultValue(0)]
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

		[DefaultValue(0)]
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

		[DefaultValue(0)]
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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
