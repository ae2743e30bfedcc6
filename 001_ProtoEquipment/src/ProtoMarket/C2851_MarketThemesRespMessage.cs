using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	/// <summary>
	/// Wraps a single repeated field for protobuf-net: a list of MarketThemesItem under tag 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2851_MarketThemesRespMessage")]
	public class C2851_MarketThemesRespMessage : global::ProtoBuf.IExtensible
	{
		public C2851_MarketThemesRespMessage() {}
		
		/// <summary>
		/// The list has no setter and is filled in place during a read. An empty list writes
		/// nothing, so a reader cannot tell an empty list from an absent field.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MarketThemesItem> _themesItems = new global::System.Collections.Generic.List<MarketThemesItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"themesItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MarketThemesItem> themesItems
		{
			get { return _themesItems; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
