/*
 * Notification wrapping one MapWeatherItem at tag 1, sent as a length-prefixed nested message.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0271_MapWeatherNotifyMessage")]
	public class C0271_MapWeatherNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0271_MapWeatherNotifyMessage() {}

		/// <summary>
		/// The field starts out null, and null is its default. A message with no weather set
		/// therefore writes nothing, and a reader gets null back.
		/// </summary>
		private MapWeatherItem _weather;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"weather", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MapWeatherItem weather
		{
			get { return _weather; }
			set { _weather = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
