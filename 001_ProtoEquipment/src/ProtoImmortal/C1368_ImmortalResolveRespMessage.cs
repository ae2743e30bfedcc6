/*
 * Response to the resolve request, with instanceId under tag 1, result under tag 2, info under tag
 * 3 and a TokenAndGoodsLiteItem under tag 4. Its tag layout differs from the other responses here,
 * where result takes tag 1, so a handler cannot decode it with another response class.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoGoodsCommon;

namespace ProtoImmortal
{
	[ProtoContract(Name="C1368_ImmortalResolveRespMessage")]
	[Serializable]
	public class C1368_ImmortalResolveRespMessage : IExtensible
	{
		private string _instanceId = string.Empty;

		[ProtoMember(1, IsRequired=false, Name="instanceId", DataFormat=DataFormat.Default)]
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
		/// Zero matches the default and is not written, so a receiver sees 0 both when it was sent
		/// and when it was left out.
		/// </summary>
		private int _result;

		[ProtoMember(2, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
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

		[ProtoMember(3, IsRequired=false, Name="info", DataFormat=DataFormat.Default)]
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
		/// Null unless set, and a reader that receives no tag 4 keeps it null.
		/// </summary>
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

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
