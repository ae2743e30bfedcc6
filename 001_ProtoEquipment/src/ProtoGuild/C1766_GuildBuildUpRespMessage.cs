/*
 * A protobuf reply with ten fields in tags 1 to 10: success, failureInfo, guildFunds, a nested
 * GuildBuildItem, moneyType, money, maxPeople, guildLevel, canLevelUp and moneyLevel. Each scalar
 * defaults to false, 0 or "", and protobuf-net leaves any field equal to its DefaultValue off the
 * wire. The nested buildItem is encoded as a length-delimited sub-message that uses
 * GuildBuildItem's own tag numbers.
 */
using System;
using ProtoBuf;

namespace ProtoGuild
{
	[ProtoContract(Name="C1766_GuildBuildUpRespMessage")]
	[Serializable]
	public class C1766_GuildBuildUpRespMessage : IExtensible
	{
		private bool _success;
		private string _failureInfo = "";
		private int _guildFunds;
		/// <summary>
		/// Has no initializer, so buildItem stays null unless the sender sets it or tag 4 is
		/// present when decoding.
		/// </summary>
		private GuildBuildItem _buildItem;
		private int _moneyType;
		private int _money;
		private int _maxPeople;
		private int _guildLevel;
		private bool _canLevelUp;
		private int _moneyLevel;
		
		[ProtoMember(1, IsRequired = false, Name="success", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}
		
		[ProtoMember(2, IsRequired = false, Name="failureInfo", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string failureInfo
		{
			get { return _failureInfo; }
			set { _failureInfo = value; }
		}
		
		/// <summary>
		/// TwosComplement gives a plain varint, so a guildFunds of 0 is omitted and any negative
		/// value takes ten bytes.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="guildFunds", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int guildFunds
		{
			get { return _guildFunds; }
			set { _guildFunds = value; }
		}
		
		/// <summary>
		/// A null buildItem writes nothing for tag 4. A set item is written as an embedded
		/// GuildBuildItem message.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name="buildItem", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public GuildBuildItem buildItem
		{
			get { return _buildItem; }
			set { _buildItem = value; }
		}
		
		[ProtoMember(5, IsRequired = false, Name="moneyType", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int moneyType
		{
			get { return _moneyType; }
			set { _moneyType = value; }
		}
		
		[ProtoMember(6, IsRequired = false, Name="money", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int money
		{
			get { return _money; }
			set { _money = value; }
		}
		
		[ProtoMember(7, IsRequired = false, Name="maxPeople", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int maxPeople
		{
			get { return _maxPeople; }
			set { _maxPeople = value; }
		}
		
		[ProtoMember(8, IsRequired = false, Name="guildLevel", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int guildLevel
		{
			get { return _guildLevel; }
			set { _guildLevel = value; }
		}
		
		/// <summary>
		/// A false canLevelUp equals the default and is not sent, so the decoder cannot tell false
		/// apart from absent.
		/// </summary>
		[ProtoMember(9, IsRequired = false, Name="canLevelUp", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		public bool canLevelUp
		{
			get { return _canLevelUp; }
			set { _canLevelUp = value; }
		}
		
		[ProtoMember(10, IsRequired = false, Name="moneyLevel", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int moneyLevel
		{
			get { return _moneyLevel; }
			set { _moneyLevel = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
