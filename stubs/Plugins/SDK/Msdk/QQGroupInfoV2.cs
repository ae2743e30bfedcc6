// Stands in for the MSDK platform SDK: the QQGroupInfoV2 callback data.
using System.Collections.Generic;

namespace Msdk
{
    public class QQGroupInfoV2
    {
        public List<QQGroup> _qqGroups = new List<QQGroup>();
    }
}
