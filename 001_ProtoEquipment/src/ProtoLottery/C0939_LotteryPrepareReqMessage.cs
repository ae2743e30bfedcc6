using System;
using System.ComponentModel;
using ProtoBuf;
namespace ProtoLottery
{
	/// <summary>
	/// Request to draw from a lottery the given number of times. A lotteryId of 0 equals the default and is not serialized,
	/// so the receiver sees no field.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0939_LotteryPrepareReqMessage")]
	public class C0939_LotteryPrepareReqMessage : IExtensible
	{
        private int _lotteryId;

        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="lotteryId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int lotteryId
        {
            get { return _lotteryId; }
            set { _lotteryId= value; }
        }

        private int _times;

        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="times", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int times
        {
            get { return _times; }
            set { _times= value; }
        }



        private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
        }
    }
