/*
 * Protobuf-net contract for a response that pairs a result code and info text with a total
 * battleScore, a repeated AttriTypeValueItem list and a repeated LookAnqiWearInfoItem list, where
 * each wear entry carries its own detailed fields. Scalars equal to their default of zero or empty
 * are not written, and unknown tags are preserved through the extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoCommon;
namespace ProtoLook
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1513_LookAnqiRespMessage")]
	public class C1513_LookAnqiRespMessage : IExtensible
	{
        private int _result;

        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="result", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int result
        {
            get { return _result; }
            set { _result= value; }
        }

        private string _info = string.Empty;

        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="info", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info= value; }
        }

        private int _battleScore;

        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="battleScore", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int battleScore
        {
            get { return _battleScore; }
            set { _battleScore= value; }
        }

		/// <summary>
		/// Tag 4 list, decoded by appending to this readonly instance, so reusing one object for a
		/// second decode keeps the entries from both payloads.
		/// </summary>
		private readonly List<AttriTypeValueItem> _attrItem = new List<AttriTypeValueItem>();

		[global::ProtoBuf.ProtoMember(4, Name="attrItem", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<AttriTypeValueItem> attrItem
		{
			get
			{
				return this._attrItem;
			}
		}

		/// <summary>
		/// Tag 5. Each element is a nested message written length-delimited, preceded by key byte
		/// (5 &lt;&lt; 3) | 2 = 0x2A and then its length.
		/// </summary>
		private readonly List<LookAnqiWearInfoItem> _wearItem = new List<LookAnqiWearInfoItem>();

		[global::ProtoBuf.ProtoMember(5, Name="wearItem", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<LookAnqiWearInfoItem> wearItem
		{
			get
			{
				return this._wearItem;
			}
		}


        private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
        }
    }
