/*
 * Protobuf-net contract for one element of C1512_LookPartnerRespMessage.groupItems. It holds a
 * groupId varint at tag 1 and a repeated LookPartnerBattleItem list at tag 2, forming the middle
 * level of the response, group and partner tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoCommon;
namespace ProtoLook
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="LookPartnerGroupItem")]
	public class LookPartnerGroupItem : IExtensible
	{
        private int _groupId;

        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="groupId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int groupId
        {
            get { return _groupId; }
            set { _groupId= value; }
        }

		/// <summary>
		/// Readonly list appended to on decode. A group with no partners writes only its groupId,
		/// or nothing at all if groupId is also 0.
		/// </summary>
		private readonly List<LookPartnerBattleItem> _battleItem = new List<LookPartnerBattleItem>();

        [global::ProtoBuf.ProtoMember(2, Name="battleItem", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<LookPartnerBattleItem> battleItem
		{
			get
			{
				return this._battleItem;
			}
		}


        private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
        }
    }
