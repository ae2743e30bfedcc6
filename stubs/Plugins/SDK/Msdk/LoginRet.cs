// Stands in for the MSDK platform SDK: the LoginRet callback data.
using System.Collections.Generic;

namespace Msdk
{
    public class LoginRet
    {
        public int flag = (int)eFlag.eFlag_Local_Invalid;
        public string desc = "";
        public int platform;
        public string open_id = "";
        public string user_id = "";
        public string pf = "";
        public string pf_key = "";
        public List<TokenRet> token = new List<TokenRet>();

        public string GetTokenByType(int type)
        {
            foreach (var t in token) if (t.type == type) return t.value;
            return "";
        }

        public string GetAccessToken()
        {
            // WeChat sign-ins read the wc access token; every other platform reads the kp one.
            return GetTokenByType(platform == (int)ePlatform.ePlatform_Weixin ? (int)MsdkConst.TokenType.wc_access_token : (int)MsdkConst.TokenType.kp_access_token);
        }
    }
}
