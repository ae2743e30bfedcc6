// Stands in for the MSDK platform SDK: the GameGuild callback data.
namespace Msdk
{
    public class GameGuild
    {
        public string guildId = "";
        public string guildName = "";
        public string zoneId = "";
        public string roleId = "";
        public string partition = "";
        public string areaId = "";
        public string userZoneId = "";
        public string userLabel = "";
        public string nickName = "";
        public string type = "";
        public string roleName = "";
    }
}
