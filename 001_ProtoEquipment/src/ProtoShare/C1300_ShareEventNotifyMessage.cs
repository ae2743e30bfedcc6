/*
 * Declares the C1300 share-event message, which carries two strings, picId at field 1 and text at
 * field 2. Both start as string.Empty and are left off the wire while empty, so a message with
 * only text set encodes just field 2 and decodes with picId as "".
 */
#pragma warning disable 1591

namespace ProtoShare 
{
    /// <summary>
    /// 分享事件请求（C1300）
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"C1300_ShareEventNotifyMessage")]
    public class C1300_ShareEventNotifyMessage : global::ProtoBuf.IExtensible
    {
        private string _picId = string.Empty;
        private string _text = string.Empty;

        /// <summary>
        /// 图片
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"picId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string picId
        {
            get { return _picId; }
            set { _picId = value; }
        }

        /// <summary>
        /// 文字内容
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string text
        {
            get { return _text; }
            set { _text = value; }
        }
        /// <summary>
        /// Created only on demand, so a share message with no unrecognised fields leaves it null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #pragma warning restore 1591
}
