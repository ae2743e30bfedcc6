/*
 * Request with no fields of its own; the explicit extension hook keeps any unknown fields read
 * from the wire so they survive re-serialization.
 */
using ProtoBuf;
using System;

namespace ProtoEquipment
{
	[ProtoContract(Name="C0568_EquipmentLightEffectPlayReqMessage")]
	[Serializable]
	public class C0568_EquipmentLightEffectPlayReqMessage : IExtensible
	{
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
