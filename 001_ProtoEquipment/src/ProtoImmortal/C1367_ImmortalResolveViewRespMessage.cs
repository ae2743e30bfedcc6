/*
 * Response to the resolve view request, using the same tags and types as the rebirth view
 * response: result 1, info 2, instanceId 3, liteItem 4, tokenItem 5 and detail 6. Because the tags
 * match, bytes from one class decode into the other. That holds only while both classes keep these
 * tags in step.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoCommon;
using ProtoGoodsCommon;

namespace ProtoImmortal
{
	[ProtoContract(Name="C1367_ImmortalResolveViewRespMessage")]
	[Serializable]
	public class C1367_ImmortalResolveViewRespMessage : IExtensible
	{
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

		private TokenAndGoodsLiteItem _liteItem = null;

		[ProtoMember(4, IsRequired=false, Name="liteItem", DataFormat=DataFormat.Default)]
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
		/// TokenTypeValueItem defaults to null, and a reader that gets no tag 5 leaves it null, so
		/// code reading tokenItem needs a null check.
		/// </summary>
		private TokenTypeValueItem _tokenItem = null;

		[ProtoMember(5, IsRequired=false, Name="tokenItem", DataFormat=DataFormat.Default)]
		[DefaultValue(null)]
		public TokenTypeValueItem tokenItem
		{
			get
			{
				return this._tokenItem;
			}
			set
			{
				this._tokenItem = value;
			}
		}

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

		/// <summary>
		/// detail has the highest tag, 6. An empty detail is omitted like the other strings whose
		/// default is empty.
		/// </summary>
		private string _detail = string.Empty;

		[ProtoMember(6, IsRequired=false, Name="detail", DataFormat=DataFormat.Default)]
		[DefaultValue("")]
		public string detail
		{
			get
			{
				return this._detail;
			}
			set
			{
				this._detail = value;
			}
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
