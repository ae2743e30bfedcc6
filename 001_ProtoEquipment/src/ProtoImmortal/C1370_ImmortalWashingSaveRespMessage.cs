/*
 * Response to the washing save request, holding a result code, an info string and an ImmortalItem
 * under tag 3. It is the only response here with no instanceId field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoImmortal
{
	[ProtoContract(Name="C1370_ImmortalWashingSaveRespMessage")]
	[Serializable]
	public class C1370_ImmortalWashingSaveRespMessage : IExtensible
	{
		private int _result;

		[ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int result
		{
			get
			{
				return this._result;
			}
			set
			{
				this._result = value;
			}
		}

		private string _info = string.Empty;

		[ProtoMember(2, IsRequired=false, Name="info", DataFormat=DataFormat.Default)]
		[DefaultValue("")]
		public string info
		{
			get
			{
				return this._info;
			}
			set
			{
				this._info = value;
			}
		}

		/// <summary>
		/// Stays null unless the sender includes tag 3, so callers must check it before reading the
		/// item's fields.
		/// </summary>
		private ImmortalItem _item = null;

		[ProtoMember(3, IsRequired=false, Name="item", DataFormat=DataFormat.Default)]
		[DefaultValue(null)]
		public ImmortalItem item
		{
			get
			{
				return this._item;
			}
			set
			{
				this._item = value;
			}
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
