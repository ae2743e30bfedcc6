// Stands in for the GCloud SDK's TreeInfo: the server directory tree of one big area, its nodes in order.
using System.Collections.Generic;

namespace GCloud
{
    public class TreeInfo
    {
        public int BigAreaId;
        public List<NodeWrapper> NodeList = new List<NodeWrapper>();
    }
}
