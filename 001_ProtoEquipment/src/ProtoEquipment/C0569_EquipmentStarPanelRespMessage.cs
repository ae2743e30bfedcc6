/*
 * Response contract for protobuf-net with a float, two integers and a repeated list of
 * GoodsLiteItem entries. Tags jump from 2 to 8 and 9; only the numbers matter on the wire, so a
 * sender must use the same ones.
 */
using ProtoBuf;
using ProtoGoodsCommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ProtoEquipment
{
	[ProtoContract(Name="C0569_EquipmentStarPanelRespMessage")]
	[Serializable]
	public class C0569_EquipmentStarPanelRespMessage : IExtensible
	{
		private float _newRate;

		/// <summary>
		/// Readonly and exposed through a getter only: protobuf-net fills it by adding decoded
		/// items to this existing list, and an empty list puts nothing on the wire.
		/// </summary>
		private readonly List<GoodsLiteItem> _consumes = new List<GoodsLiteItem>();

		private int _newBattleScore;

		private int _positionType;

		private IExtension extensionObject;

		/// <summary>
		/// FixedSize stores the float as four raw bytes; 0f equals the default and is left out.
		/// </summary>
		[ProtoMember(1, IsRequired=false, Name="newRate", DataFormat=DataFormat.FixedSize), DefaultValue(0f)]
		public float newRate
		{
			get
			{
				return this._newRate;
			}
			set
			{
				this._newRate = value;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="newBattleScore", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int newBattleScore
		{
			get
			{
				return this._newBattleScore;
			}
			set
			{
				this._newBattleScore = value;
			}
		}

		[ProtoMember(8, Name="consumes", DataFormat=DataFormat.Default)]
		public List<GoodsLiteItem> consumes
		{
			get
			{
				return this._consumes;
			}
		}

		[ProtoMember(9, IsRequired=false, Name="positionType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int positionType
		{
			get
			{
				return this._positionType;
			}
			set
			{
				this._positionType = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
