// Stands in for the MSDK platform SDK: the GroupRet callback data.
namespace Msdk
{
    public class GroupRet
    {
        /// <summary>
        /// A new GroupRet starts flagged as an error.
        /// </summary>
        public int flag = (int)MsdkConst.EGroupResCode.GROUPRESULT_ERROR;
        public int errorCode;
        public string desc = "";
        public int platform;
        public WXGroupInfo mWXGroupInfo;
        public QQGroupInfo mQQGroupInfo;
        public QQGroupInfoV2 mQQGroupInfoV2;

        public QQGroupInfo _mQQGroupInfo { get { return mQQGroupInfo; } set { mQQGroupInfo = value; } }

        public override string ToString() { return "GroupRet flag=" + flag + " errorCode=" + errorCode + " desc=" + desc; }
    }
}
