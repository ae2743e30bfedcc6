/*
 * Wraps a list of AsyncSpriteRankItem entries as field 1 of one protobuf-net message. Each entry
 * is written as its own nested message, in list order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ProtoAsyncArena
{
    [Serializable, ProtoContract(Name="C0415_AsyncArenaRankRespMessage")]
    public class C0415_AsyncArenaRankRespMessage : IExtensible
    {
        /// <summary>
        /// The list is readonly and get-only, so protobuf-net adds decoded entries to this list. It
        /// is never null and stays empty when the stream has no entries.
        /// </summary>
        private readonly List<AsyncSpriteRankItem> _rankItem = new List<AsyncSpriteRankItem>();
        [ProtoMember(1, Name="rankItem", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public List<AsyncSpriteRankItem> rankItem
        {
            get { return this._rankItem; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
