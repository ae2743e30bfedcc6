/*
 * 3v3 panel response holding a repeated Sports3v3TargetItem list at field 1 and a varint shopId at
 * field 2. shopId is omitted when it is zero.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Collections.Generic;
namespace ProtoRealTimeSports
{
	[Serializable, ProtoContract(Name="C0690_RealTimeSports3v3PanelRespMessage")]
	public class C0690_RealTimeSports3v3PanelRespMessage : IExtensible
	{
		private int _shopId;

		private IExtension extensionObject;

		private readonly List<Sports3v3TargetItem> _sports3v3TargetItem = new List<Sports3v3TargetItem>();

		/// <summary>
		/// Each entry travels as its own length-prefixed tag-1 record and is appended here in
		/// arrival order. An empty list sends nothing.
		/// </summary>
		[ProtoMember(1, Name="sports3v3TargetItem", DataFormat=DataFormat.Default)]
		public List<Sports3v3TargetItem> sports3v3TargetItem
		{
			get
			{
				return this._sports3v3TargetItem;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="shopId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int shopId
		{
			get
			{
				return this._shopId;
			}
			set
			{
				this._shopId = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
