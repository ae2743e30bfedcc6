/*
 * Carries panel figures for a real-time sports mode as a protobuf-net message. num, integral and
 * shopId travel as varint fields 3, 4 and 10, and each is omitted when zero, so a receiver reads a
 * missing value as 0.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace ProtoRealTimeSports
{
	[Serializable, ProtoContract(Name="C0680_RealTimeSportsPanelRespMessage")]
	public class C0680_RealTimeSportsPanelRespMessage : IExtensible
	{
		private float _winRate;

		private int _flag;

		private int _num;

		private int _integral;

		private int _curHonor;

		private int _maxHonor;

		private int _curWin;

		private int _maxWin;

		private bool _matching;

		private int _shopId;

		private IExtension extensionObject;

		[DefaultValue(0f)]
		public float winRate
		{
			get
			{
				return this._winRate;
			}
			set
			{
				this._winRate = value;
			}
		}

		[DefaultValue(0)]
		public int flag
		{
			get
			{
				return this._flag;
			}
			set
			{
				this._flag = value;
			}
		}

		/// <summary>
		/// Zero is never written because of IsRequired=false and DefaultValue(0), so an explicit 0
		/// and an absent num decode the same.
		/// </summary>
		[ProtoMember(3, IsRequired=false, Name="num", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int num
		{
			get
			{
				return this._num;
			}
			set
			{
				this._num = value;
			}
		}

		/// <summary>
		/// Example: integral 150 encodes as tag byte 0x20 followed by the two varint bytes of 150,
		/// three bytes in all.
		/// </summary>
		[ProtoMember(4, IsRequired=false, Name="integral", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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

		[DefaultValue(0)]
		public int curHonor
		{
			get
			{
				return this._curHonor;
			}
			set
			{
				this._curHonor = value;
			}
		}

		[DefaultValue(0)]
		public int maxHonor
		{
			get
			{
				return this._maxHonor;
			}
			set
			{
				this._maxHonor = value;
			}
		}

		[DefaultValue(0)]
		public int curWin
		{
			get
			{
				return this._curWin;
			}
			set
			{
				this._curWin = value;
			}
		}

		[DefaultValue(0)]
		public int maxWin
		{
			get
			{
				return this._maxWin;
			}
			set
			{
				this._maxWin = value;
			}
		}

		[DefaultValue(false)]
		public bool matching
		{
			get
			{
				return this._matching;
			}
			set
			{
				this._matching = value;
			}
		}

		/// <summary>
		/// The number 10, not the property name, identifies shopId on the wire. Renaming the
		/// property keeps compatibility, but renumbering breaks decoding against a peer that still
		/// uses 10.
		/// </summary>
		[ProtoMember(10, IsRequired=false, Name="shopId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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

		/// <summary>
		/// Returns the extension store that protobuf-net fills with unread fields. When
		/// createIfMissing is false and nothing has been stored, it returns null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
