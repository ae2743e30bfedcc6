/*
 * Describes one element of the themes list in C2851_MarketThemesRespMessage as a protobuf-net
 * sub-message with three integers, marketId, priority and goId, and three strings, desc, themePic
 * and name. Every field is optional. Integers default to 0 and strings to empty, and those default
 * values are never written.
 */
using System;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarketThemesItem")]
	public class MarketThemesItem : global::ProtoBuf.IExtensible
	{
		public MarketThemesItem() {}
		
		private int _marketId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"marketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}

		/// <summary>
		/// Empty text equals the DefaultValue, so desc, themePic and name each cost nothing on the
		/// wire until they are set to a nonempty string.
		/// </summary>
		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
  
		private string _themePic = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"themePic", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string themePic
		{
			get { return _themePic; }
			set { _themePic = value; }
		}
  
		private int _priority = default(int);
		/// <summary>
		/// priority is stored exactly as sent, and this class does not sort anything by it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int priority
		{
			get { return _priority; }
			set { _priority = value; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
  
		/// <summary>
		/// goId is tag 6, the highest used here, so new fields need tags of 7 or above to keep
		/// older readers working.
		/// </summary>
		private int _goId = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"goId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goId
		{
			get { return _goId; }
			set { _goId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
