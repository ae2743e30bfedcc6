/*
 * Carries one entry of a ranked list as a protobuf-net message. It has nine optional integer and
 * string members, each bound to a fixed field number, plus a store for fields the class does not
 * declare. C0415_AsyncArenaRankRespMessage holds a list of these entries, and protobuf-net fills
 * each entry through its setters while reading.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ProtoAsyncArena
{
    /// <summary>
    /// The field numbers in the ProtoMember attributes decide the wire layout; the property names
    /// and their order do not. Changing a number breaks exchange with any peer that still uses the
    /// old number. The Name values only label the contract and are not written to the stream.
    /// </summary>
    [Serializable, ProtoContract(Name="AsyncSpriteRankItem")]
    public class AsyncSpriteRankItem : IExtensible
    {
        private int _rank;
        private int _career;
        private int _level;
        /// <summary>
        /// Strings start as empty rather than null. An entry read from a stream that omitted the
        /// field therefore still returns an empty string.
        /// </summary>
        private string _name = string.Empty;
        private string _soulName = string.Empty;
        private int _roleId;
        private int _roleType;
        private int _teamId;
        private string _guildId = string.Empty;
        /// <summary>
        /// TwosComplement writes a plain varint, so a rank of 1 takes one byte but -1 takes ten.
        /// The member is optional with a DefaultValue of 0, so a zero rank is not written and the
        /// reader keeps its initial 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name="rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        [ProtoMember(2, IsRequired = false, Name="career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int career
        {
            get { return _career; }
            set { _career = value; }
        }
        [ProtoMember(3, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        [ProtoMember(4, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        [ProtoMember(5, IsRequired = false, Name="soulName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string soulName
        {
            get { return _soulName; }
            set { _soulName = value; }
        }
        [ProtoMember(6, IsRequired = false, Name="roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        [ProtoMember(7, IsRequired = false, Name="roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleType
        {
            get { return _roleType; }
            set { _roleType = value; }
        }
        [ProtoMember(8, IsRequired = false, Name="teamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int teamId
        {
            get { return _teamId; }
            set { _teamId = value; }
        }
        [ProtoMember(9, IsRequired = false, Name="guildId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string guildId
        {
            get { return _guildId; }
            set { _guildId = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Gives protobuf-net a store for unknown field numbers met while reading, so those fields
        /// survive and are written back out. With createIfMissing false the result may be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
