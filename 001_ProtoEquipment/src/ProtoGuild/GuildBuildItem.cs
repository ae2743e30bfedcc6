/*
 * A protobuf entry describing one guild build. It holds buildId, buildName, curlv, content, the
 * curValue and nextValue strings, a repeated GuildBuildCondItem list, consumeFunds and iconid in
 * tags 1 to 9. It is the list element in the build list reply and the single buildItem in the
 * build-up reply. Scalars left at their defaults are not written.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoGuild
{
	[ProtoContract(Name="GuildBuildItem")]
	[Serializable]
	public class GuildBuildItem : IExtensible
	{
		private int _buildId;
		private string _buildName = "";
		private int _curlv;
		private string _content = "";
		private string _curValue = "";
		private string _nextValue = "";
		/// <summary>
		/// Readonly and created here, so condItems is never null. Decoding adds each tag 7 entry to
		/// this list instead of replacing it.
		/// </summary>
		private readonly List<GuildBuildCondItem> _condItems = new List<GuildBuildCondItem>();
		private int _consumeFunds;
		private int _iconid;
		
		[ProtoMember(1, IsRequired = false, Name="buildId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int buildId
		{
			get { return _buildId; }
			set { _buildId = value; }
		}
		
		[ProtoMember(2, IsRequired = false, Name="buildName", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string buildName
		{
			get { return _buildName; }
			set { _buildName = value; }
		}
		
		/// <summary>
		/// curlv is a plain varint. For example, 3 is written as one key byte and one value byte,
		/// and 0 is omitted.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="curlv", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int curlv
		{
			get { return _curlv; }
			set { _curlv = value; }
		}
		
		[ProtoMember(4, IsRequired = false, Name="content", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}
		
		[ProtoMember(5, IsRequired = false, Name="curValue", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string curValue
		{
			get { return _curValue; }
			set { _curValue = value; }
		}
		
		[ProtoMember(6, IsRequired = false, Name="nextValue", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string nextValue
		{
			get { return _nextValue; }
			set { _nextValue = value; }
		}
		/// <summary>
		/// A repeated field with no IsRequired or DefaultValue. Each GuildBuildCondItem is written
		/// as its own tag 7 sub-message, and an empty list writes nothing.
		/// </summary>
		[ProtoMember(7, DataFormat = DataFormat.Default, Name="condItems")]
		public List<GuildBuildCondItem> condItems
		{
			get { return _condItems; }
		}
		
		[ProtoMember(8, IsRequired = false, Name="consumeFunds", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int consumeFunds
		{
			get { return _consumeFunds; }
			set { _consumeFunds = value; }
		}
		
		/// <summary>
		/// iconid has the highest tag, 9. A new field needs a tag not used here, and an older
		/// decoder then keeps it in extensionObject.
		/// </summary>
		[ProtoMember(9, IsRequired = false, Name="iconid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iconid
		{
			get { return _iconid; }
			set { _iconid = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
