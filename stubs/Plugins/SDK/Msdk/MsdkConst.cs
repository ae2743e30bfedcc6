// Stands in for the MSDK platform SDK's constants: token types, group result codes and push types.
namespace Msdk
{
    public static class MsdkConst
    {
        public enum TokenType { kp_none = 0, kp_access_token = 1, kp_pay_token = 2, wc_access_token = 3, wc_refresh_token = 5, st_page_url = 6 }

        public enum EGroupResCode { GROUPRESULT_SUCCEED = 0, GROUPRESULT_ERROR = -1 }

        /// <summary>
        /// This stub's WGPlatform answers every group call with eWXGroupUnknown.
        /// </summary>
        public enum EWXGroupRetCode
        {
            eWXGroupUnknown = -1, eWXGroupActionParamError = -2, eWXinGroupExistedAlready = -3, eWXGroupNotFound = -4,
            eWXGroupJoinNumbersLimit = -5, eWXGroupPersonNumbersLimit = -6, eWXGroupPersonInOtherGroup = -7,
            eWXinGroupPresonInGroup = -8, eWXinPersonInOtherOrgnization = -9, eWXGroupSensitiveWord = -10
        }

        public enum EWXGroupMsgType { eWXGroupMsgType_AppMessage = 0 }

        public enum EWXGroupMsgFromType { eWXGroupMsgFromType_Friend = 0 }

        public enum EAndroidLocalPushType { eLocalPush_common = 1, eLocalPush_runApp = 2 }
    }
}
