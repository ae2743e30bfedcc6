/*
 * Response to the rebirth request with five optional fields: result, info, the instanceId, an
 * ImmortalItem under tag 4 and a TokenAndGoodsLiteItem under tag 5. Both nested objects default to
 * null and stay null when their tags are absent from the received bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoGoodsCommon;

namespace ProtoImmortal
{
	[ProtoContract(Name="C1366_ImmortalRebirthRespMessage")]
	[Serializable]
	public class C1366_ImmortalRebirthRespMessage : IExtensible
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

		private string _instanceId = string.Empty;

		[ProtoMember(3, IsRequired=false, Name="instanceId", DataFormat=DataFormat.Default)]
		[DefaultValue("")]
		public string instanceId
		{
			get
			{
				return this._instanceId;
			}
			set
			{
				this._instanceId = value;
			}
		}

		/// <summary>
		/// Encoded as a length-delimited nested message under tag 4. A non-null but empty
		/// ImmortalItem is still written, as a zero-length entry, which a reader sees differently
		/// from leaving it null.
		/// </summary>
		private ImmortalItem _item = null;

		[ProtoMember(4, IsRequired=false, Name="item", DataFormat=DataFormat.Default)]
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

		private TokenAndGoodsLiteItem _liteItem = null;

		[ProtoMember(5, IsRequired=false, Name="liteItem", DataFormat=DataFormat.Default)]
		[DefaultValue(null)]
		public TokenAndGoodsLiteItem liteItem
		{
			get
			{
				return this._liteItem;
			}
			set
			{
				this._liteItem = value;
			}
		}

		/// <summary>
		/// Storage for unknown tags, allocated only when GetExtensionObject is called with
		/// createIfMissing set to true.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
