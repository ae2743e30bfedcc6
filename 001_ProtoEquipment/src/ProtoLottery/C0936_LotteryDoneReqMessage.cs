using System;
using System.ComponentModel;
using ProtoBuf;
namespace ProtoLottery
{
	/// <summary>
	/// Tells the server the turntable has stopped; it carries no fields.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C0936_LotteryDoneReqMessage")]
	public class C0936_LotteryDoneReqMessage : IExtensible
	{
        private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
        }
    }
