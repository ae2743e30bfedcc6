/*
 * Request contract naming an exploreId and a num, both optional TwosComplement ints.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoExplore
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1031_ExploreDoneReqMessage")]
    public class C1031_ExploreDoneReqMessage : IExtensible
    {
        public C1031_ExploreDoneReqMessage() {}
        
        /// <summary>
        /// exploreId shares its name and type with ExploreDetailItem.exploreId and
        /// ExploreOptionItem.exploreId. A value of 0 is not sent.
        /// </summary>
        private int _exploreId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"exploreId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int exploreId
        {
            get { return _exploreId; }
            set { _exploreId = value; }
        }
        /// <summary>
        /// num is unconstrained here. Negative values are accepted and encoded as ten-byte varints,
        /// 0 is dropped, and num 3 takes one payload byte after its tag.
        /// </summary>
        private int _num = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
