/*
 * Defines the protobuf-net contract for a response that describes one shape-shifting entry. It
 * carries a result code and info text, scalar values such as quality, star, level, battleScore,
 * angle and upgradeLevel, repeated attribute and skill lists, and optional nested ShapeItem and
 * ShapeShiftingElixirLookItem messages. Each property maps to a fixed field tag, and the
 * serializer reads and writes the private backing fields through the properties. A scalar left at
 * its declared default is omitted on write and comes back as that default when absent, so zero or
 * empty means either "set to zero" or "not sent". Lists are filled in place during
 * deserialization, and fields with unknown tags are kept in the extension object so they survive a
 * re-serialize.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoCommon;
using ProtoShapeShifting;
namespace ProtoLook
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1511_LookShapeShiftingRespMessage")]
	public class C1511_LookShapeShiftingRespMessage : IExtensible
	{
        /// <summary>
        /// Tag 1 uses varint encoding. For example, result = 5 is written as key byte 0x08 ((1
        /// &lt;&lt; 3) | 0) followed by 0x05, while -1 takes ten bytes because TwosComplement
        /// sign-extends to 64 bits. Zero matches DefaultValue and is not written at all.
        /// </summary>
        private int _result;

        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="result", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int result
        {
            get { return _result; }
            set { _result= value; }
        }

        /// <summary>
        /// Starts as string.Empty to agree with DefaultValue(""), so an absent tag 2 reads back as
        /// empty rather than null; the setter does not stop a caller from assigning null.
        /// </summary>
        private string _info = string.Empty;

        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="info", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info= value; }
        }

        private string _name = string.Empty;

        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="name", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name= value; }
        }

        private int _quality;

        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="quality", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int quality
        {
            get { return _quality; }
            set { _quality= value; }
        }

        private int _star;

        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="star", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int star
        {
            get { return _star; }
            set { _star= value; }
        }

		/// <summary>
		/// This list is readonly and has only a getter, so protobuf-net appends decoded tag 6
		/// entries to the existing list instead of replacing it. Decoding into an instance that
		/// already holds items therefore adds to them, and an empty list writes nothing.
		/// </summary>
		private readonly List<AttriTypeValueItem> _attrItem = new List<AttriTypeValueItem>();

		[global::ProtoBuf.ProtoMember(6, Name="attrItem", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<AttriTypeValueItem> attrItem
		{
			get
			{
				return this._attrItem;
			}
		}

        private int _battleScore;

        [global::ProtoBuf.ProtoMember(8, IsRequired=false, Name="battleScore", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int battleScore
        {
            get { return _battleScore; }
            set { _battleScore= value; }
        }

        private int _level;

        [global::ProtoBuf.ProtoMember(9, IsRequired=false, Name="level", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int level
        {
            get { return _level; }
            set { _level= value; }
        }

		private readonly List<LookSkillItem> _skillItem = new List<LookSkillItem>();

        /// <summary>
        /// Declared after tag 9 but numbered 7. The tag, not the order in the source, identifies
        /// the field on the wire, so moving this block changes nothing, while renumbering it breaks
        /// agreement with the peer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name="skillItem", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<LookSkillItem> skillItem
		{
			get
			{
				return this._skillItem;
			}
		}

        /// <summary>
        /// The default is null. A null value is skipped on write, and when tag 10 is absent on read
        /// the field stays null, so readers must check it before use.
        /// </summary>
        private ShapeItem _shapeItem;

        [global::ProtoBuf.ProtoMember(10, IsRequired=false, Name="shapeItem", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ShapeItem shapeItem
        {
            get { return _shapeItem; }
            set { _shapeItem= value; }
        }

        private int _angle;

        [global::ProtoBuf.ProtoMember(11, IsRequired=false, Name="angle", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int angle
        {
            get { return _angle; }
            set { _angle= value; }
        }

        private int _upgradeLevel;

        [global::ProtoBuf.ProtoMember(12, IsRequired=false, Name="upgradeLevel", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int upgradeLevel
        {
            get { return _upgradeLevel; }
            set { _upgradeLevel= value; }
        }

        /// <summary>
        /// Optional nested message at tag 13 with a null default: it is not written while null and
        /// stays null when the payload lacks it.
        /// </summary>
        private ShapeShiftingElixirLookItem _elixirLoogItem;

        [global::ProtoBuf.ProtoMember(13, IsRequired=false, Name="elixirLoogItem", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ShapeShiftingElixirLookItem elixirLoogItem
        {
            get { return _elixirLoogItem; }
            set { _elixirLoogItem= value; }
        }


        /// <summary>
        /// Holds the raw data for tags this class does not declare, so unrecognized fields are
        /// written back out when the message is serialized again.
        /// </summary>
        private IExtension extensionObject;

		/// <summary>
		/// Explicit IExtensible member used by protobuf-net. With createIfMissing false it can hand
		/// back null when no unknown fields were seen; with true it allocates the store on first
		/// use.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
        }
    }
