/*
 * One integral entry with a varint type at field 1 and a varint integral at field 2. It serves as
 * the element type of the list in C0684_SportsIntegralDataNotifyMessage.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace ProtoRealTimeSports
{
	[Serializable, ProtoContract(Name="IntegralDataItem")]
	public class IntegralDataItem : IExtensible
	{
		private int _type;

		private int _integral;

		private IExtension extensionObject;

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
		/// A zero integral is not written, so an entry with type 2 and integral 0 encodes to just
		/// the two bytes of field 1.
		/// </summary>
		[ProtoMember(2, IsRequired=false, Name="integral", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
