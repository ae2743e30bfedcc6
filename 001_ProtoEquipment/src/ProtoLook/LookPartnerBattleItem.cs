/*
 * Protobuf-net contract for one element of LookPartnerGroupItem.battleItem. It holds indexId,
 * partnerId, battleScore, level and star as varints, plus a repeated attribute list and a repeated
 * LookSkillItem list. Its attribute list uses AttriTypeValueWithChangedItem instead of the
 * AttriTypeValueItem used by the response classes, so the two element types cannot be swapped
 * without changing the contract.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoCommon;
namespace ProtoLook
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="LookPartnerBattleItem")]
	public class LookPartnerBattleItem : IExtensible
	{
        /// <summary>
        /// indexId (tag 1) and partnerId (tag 2) are separate values; either one at 0 is not
        /// written and reads back as 0.
        /// </summary>
        private int _indexId;

        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="indexId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int indexId
        {
            get { return _indexId; }
            set { _indexId= value; }
        }

        private int _partnerId;

        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="partnerId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int partnerId
        {
            get { return _partnerId; }
            set { _partnerId= value; }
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
		/// Tag 4 list, appended to during decode. It matches the payload exactly only when the
		/// payload is decoded into a fresh instance.
		/// </summary>
		private readonly List<AttriTypeValueWithChangedItem> _attrItem = new List<AttriTypeValueWithChangedItem>();

		[global::ProtoBuf.ProtoMember(4, Name="attrItem", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<AttriTypeValueWithChangedItem> attrItem
		{
			get
			{
				return this._attrItem;
			}
		}

        private int _level;

        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="level", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int level
        {
            get { return _level; }
            set { _level= value; }
        }

        private int _star;

        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="star", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int star
        {
            get { return _star; }
            set { _star= value; }
        }

		/// <summary>
		/// Tag 7 reuses LookSkillItem, the same element type as
		/// C1511_LookShapeShiftingRespMessage.skillItem, so a change to that contract affects both
		/// messages.
		/// </summary>
		private readonly List<LookSkillItem> _skillItem = new List<LookSkillItem>();

        [global::ProtoBuf.ProtoMember(7, Name="skillItem", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<LookSkillItem> skillItem
		{
			get
			{
				return this._skillItem;
			}
		}


        private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
        }
    }
