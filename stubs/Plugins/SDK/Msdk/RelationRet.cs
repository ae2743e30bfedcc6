// Stands in for the MSDK platform SDK: the RelationRet callback data.
using System.Collections.Generic;

namespace Msdk
{
    public class RelationRet
    {
        public int flag;
        public string desc = "";
        public List<PersonInfo> persons = new List<PersonInfo>();
    }
}
