// Stands in for the MSDK platform SDK: the PersonInfo callback data.
namespace Msdk
{
    public class PersonInfo
    {
        public string nickName = "";
        public string openId = "";
        public string gender = "";
        public string pictureSmall = "";
        public string pictureMiddle = "";
        public string pictureLarge = "";
        public string provice = "";
        public string city = "";
    }
}
