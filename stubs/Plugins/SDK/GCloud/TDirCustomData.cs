// Stands in for the GCloud SDK's custom node data: numeric attributes and free user data.
namespace GCloud
{
    public class TDirCustomData
    {
        public int Attr1;
        public int Attr2;
        public string UserData = "";
    }
}
