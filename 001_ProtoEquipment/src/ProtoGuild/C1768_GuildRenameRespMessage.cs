/*
 * A protobuf reply with a UnionName string, a nested ProtoGoodsCommon.GoodsBaseItem in Good, and
 * GoodCount held as a string, in tags 1 to 3.
 */
using System;
using ProtoBuf;

namespace ProtoGuild
{
	[ProtoContract(Name="C1768_GuildRenameRespMessage")]
	[Serializable]
	public class C1768_GuildRenameRespMessage : IExtensible
	{
		/// <summary>
		/// Declared first but carried in tag 2. With no initializer, Good is null until it is set
		/// or decoded, and a null value is not written.
		/// </summary>
		private ProtoGoodsCommon.GoodsBaseItem _Good;
		private string _UnionName = "";
		private string _GoodCount = "";
		
		[ProtoMember(1, IsRequired = false, Name="UnionName", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string UnionName
		{
			get { return _UnionName; }
			set { _UnionName = value; }
		}
		
		[ProtoMember(2, IsRequired = false, Name="Good", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public ProtoGoodsCommon.GoodsBaseItem Good
		{
			get { return _Good; }
			set { _Good = value; }
		}
		
		/// <summary>
		/// GoodCount travels as a length-delimited string, not an int, so the peer must encode tag
		/// 3 as a string field.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="GoodCount", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string GoodCount
		{
			get { return _GoodCount; }
			set { _GoodCount = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
