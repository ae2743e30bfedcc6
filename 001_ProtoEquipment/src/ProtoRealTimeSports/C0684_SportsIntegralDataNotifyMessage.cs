/*
 * Notification that carries only a repeated list of IntegralDataItem sub-messages at field 1. Each
 * entry is length-prefixed and is added to the list in wire order during deserialization.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace ProtoRealTimeSports
{
	[Serializable, ProtoContract(Name="C0684_SportsIntegralDataNotifyMessage")]
	public class C0684_SportsIntegralDataNotifyMessage : IExtensible
	{
		private IExtension extensionObject;

		private readonly List<IntegralDataItem> _integralDataItem = new List<IntegralDataItem>();

		[ProtoMember(1, Name="integralDataItem", DataFormat=DataFormat.Default)]
		public List<IntegralDataItem> integralDataItem
		{
			get
			{
				return this._integralDataItem;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
