/*
 * A single reward token whose rewardType, tokenType and tokenValue are varint fields 1 to 3.
 * Instances fill the rewardTokenItem list of C0685_SportsBattleResultNotifyMessage.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace ProtoRealTimeSports
{
	[Serializable, ProtoContract(Name="RewardTokenItem")]
	public class RewardTokenItem : IExtensible
	{
		private int _rewardType;

		private int _tokenType;

		private int _tokenValue;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name="rewardType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int rewardType
		{
			get
			{
				return this._rewardType;
			}
			set
			{
				this._rewardType = value;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="tokenType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int tokenType
		{
			get
			{
				return this._tokenType;
			}
			set
			{
				this._tokenType = value;
			}
		}

		/// <summary>
		/// Example: tokenValue 300 encodes as tag byte 0x18 followed by two varint bytes, three
		/// bytes in all, while a tokenValue of 0 is left out.
		/// </summary>
		[ProtoMember(3, IsRequired=false, Name="tokenValue", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int tokenValue
		{
			get
			{
				return this._tokenValue;
			}
			set
			{
				this._tokenValue = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
