/*
 * Pairs an int weather value with a string named effets in a two-field protobuf message; both
 * fields are optional and omitted when zero or empty.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapWeatherItem")]
	public class MapWeatherItem : global::ProtoBuf.IExtensible
	{
		public MapWeatherItem() {}

		private int _weather = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"weather", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int weather
		{
			get { return _weather; }
			set { _weather = value; }
		}
		/// <summary>
		/// Sent as one length-delimited string under tag 2; any inner structure of the text is left
		/// to the reader.
		/// </summary>
		private string _effets = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"effets", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string effets
		{
			get { return _effets; }
			set { _effets = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
