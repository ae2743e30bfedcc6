/*
 * Response to the rebirth view request, holding a result code, info and detail strings, the
 * instanceId, and two nested message objects from the common namespaces. The members are declared
 * out of tag order. protobuf-net identifies each member by its tag number, not by where it sits in
 * the class. Reordering the properties therefore changes nothing on the wire, while changing a tag
 * number breaks compatibility with any peer.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoCommon;
using ProtoGoodsCommon;

namespace ProtoImmortal
{
	[ProtoContract(Name="C1365_ImmortalRebirthViewRespMessage")]
	[Serializable]
	public class C1365_ImmortalRebirthViewRespMessage : IExtensible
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

		/// <summary>
		/// Null by default, and protobuf-net writes nothing for a null nested message. When tag 4
		/// is absent on read, the property stays null, so callers must check it before use.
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
