/*
 * Holds a paged rank response for protobuf-net. curPage and maxPage travel as varint fields 1 and
 * 2, and items is a repeated list of RankDetailItem sub-messages at field 5.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace ProtoRank
{
	[Serializable, ProtoContract(Name="C0813_RankRoleDetailsRespMessage")]
	public class C0813_RankRoleDetailsRespMessage : IExtensible
	{
		private int _curPage;

		private int _maxPage;

		private int _keyType;

		private int _rankId;

		private IExtension extensionObject;

		private readonly List<RankRoleDetailsItem> _roleItems = new List<RankRoleDetailsItem>();

		private readonly List<RankDetailItem> _items = new List<RankDetailItem>();

		/// <summary>
		/// IsRequired=false with DefaultValue(0) means page 0 is not written, so the reader cannot
		/// tell an unset page from page 0.
		/// </summary>
		[ProtoMember(1, IsRequired=false, Name="curPage", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int curPage
		{
			get
			{
				return this._curPage;
			}
			set
			{
				this._curPage = value;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="maxPage", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int maxPage
		{
			get
			{
				return this._maxPage;
			}
			set
			{
				this._maxPage = value;
			}
		}

		[DefaultValue(0)]
		public int keyType
		{
			get
			{
				return this._keyType;
			}
			set
			{
				this._keyType = value;
			}
		}

		public List<RankRoleDetailsItem> roleItems
		{
			get
			{
				return this._roleItems;
			}
		}

		/// <summary>
		/// This is a get-only list created with the object, so it is never null. The deserializer
		/// appends each incoming element to it in wire order, and an empty list writes nothing.
		/// </summary>
		[ProtoMember(5, Name="items", DataFormat=DataFormat.Default)]
		public List<RankDetailItem> items
		{
			get
			{
				return this._items;
			}
		}

		[DefaultValue(0)]
		public int rankId
		{
			get
			{
				return this._rankId;
			}
			set
			{
				this._rankId = value;
			}
		}

		/// <summary>
		/// Returns protobuf-net's store for fields this class does not declare.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
