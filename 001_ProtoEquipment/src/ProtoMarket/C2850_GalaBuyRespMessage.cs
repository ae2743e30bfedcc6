/*
 * Holds one protobuf-net message with result and info at tags 1 and 2, followed by key, state and
 * scoreTotal as optional integers. The class only stores these values, and it does not decide what
 * result or state mean.
 */
using System;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2850_GalaBuyRespMessage")]
	public class C2850_GalaBuyRespMessage : global::ProtoBuf.IExtensible
	{
		public C2850_GalaBuyRespMessage() {}
		
		/// <summary>
		/// A result of 0 is not written, so an empty payload reads back as result 0 with an empty
		/// info.
		/// </summary>
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
  
		private int _key = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int key
		{
			get { return _key; }
			set { _key = value; }
		}

  
		/// <summary>
		/// state is 0 both when the sender set 0 and when tag 4 was absent.
		/// </summary>
		private int _state = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}

		/// <summary>
		/// scoreTotal is tag 5 here and tag 3 in C2848_GalaDetailRespMessage, so the two layouts
		/// differ.
		/// </summary>
		private int _scoreTotal = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"scoreTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int scoreTotal
		{
			get { return _scoreTotal; }
			set { _scoreTotal = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
