/*
 * Empty request message with no fields of its own. It encodes as zero bytes and keeps any unknown
 * fields in its extension object.
 */
using ProtoBuf;
using System;
namespace ProtoRealTimeSports
{
	[Serializable, ProtoContract(Name="C0683_SportsSeasonRewardReqMessage")]
	public class C0683_SportsSeasonRewardReqMessage : IExtensible
	{
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
