using System;
using System.ComponentModel;
using ProtoBuf;
namespace ProtoLottery
{
	/// <summary>
	/// Request for a lottery's rank rewards. A lotteryId of 0 equals the default and is not serialized,
	/// so the receiver sees no field.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0938_LotteryRewardReqMessage")]
	public class C0938_LotteryRewardReqMessage : IExtensible
	{
        private int _lotteryId;

        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="lotteryId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int lotteryId
        {
            get { return _lotteryId; }
            set { _lotteryId= value; }
        }


        private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
        }
    }
