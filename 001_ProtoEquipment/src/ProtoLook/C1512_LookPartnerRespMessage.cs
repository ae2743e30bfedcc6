/*
 * Protobuf-net contract for a response holding a result code (tag 1), info text (tag 2) and a
 * repeated list of LookPartnerGroupItem entries (tag 3). Each group nests its own
 * LookPartnerBattleItem list, so the whole response decodes as one tree. Zero and empty scalars
 * are omitted on write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace ProtoLook
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1512_LookPartnerRespMessage")]
	public class C1512_LookPartnerRespMessage : IExtensible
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
		/// Getter-only list filled in place on read. Each group becomes a separate length-delimited
		/// tag 3 record, and no groups means no bytes.
		/// </summary>
		private readonly List<LookPartnerGroupItem> _groupItems = new List<LookPartnerGroupItem>();

        [global::ProtoBuf.ProtoMember(3, Name="groupItems", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<LookPartnerGroupItem> groupItems
		{
			get
			{
				return this._groupItems;
			}
		}


        private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
        }
    }
