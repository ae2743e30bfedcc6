/*
 * Protobuf-net contract for a response carrying a result code, info text and one optional
 * ImmortalItem from the ProtoImmortal namespace at tag 3. The scalars follow the same rule of
 * omitting default values, and unknown tags are stored in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoImmortal;
namespace ProtoLook
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1514_LookImmortalRespMessage")]
	public class C1514_LookImmortalRespMessage : IExtensible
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

        /// <summary>
        /// Null by default and skipped on write while null. A response without tag 3 decodes with
        /// this still null, so code that reads it must handle that case.
        /// </summary>
        private ImmortalItem _immortalItem;

        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="immortalItem", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ImmortalItem immortalItem
        {
            get { return _immortalItem; }
            set { _immortalItem= value; }
        }


        private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
        }
    }
