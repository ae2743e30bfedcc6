using System.Collections.Generic;

namespace Albenor
{
    /// <summary>
    /// The publish channel this build is for (Index: 0 test, 1 release, 2 another test channel) and
    /// its gateway servers, read from the application properties (publishIndex, gatewayServers and
    /// gatewayServersInner, comma separated).
    /// </summary>
    public class PublishSetting
    {
        private readonly int mIndex;
        private readonly List<string> mServers;
        private readonly List<string> mInnerServers;

        private PublishSetting(int index, List<string> servers, List<string> innerServers)
        {
            mIndex = index;
            mServers = servers;
            mInnerServers = innerServers;
        }

        public static PublishSetting GetPublishSetting()
        {
            Albenor.Commons.IProperties properties = SteinResourceManager.GetInstance().Properties;
            return new PublishSetting(properties.GetInt("publishIndex"),
                properties.GetList<string>("gatewayServers"), properties.GetList<string>("gatewayServersInner"));
        }

        public int Index
        {
            get { return mIndex; }
        }

        /// <summary>The gateway addresses; outer false gives the inner network's.</summary>
        public string[] GetCurrentServers(bool outer)
        {
            List<string> servers = outer ? mServers : mInnerServers;
            return servers == null ? new string[0] : servers.ToArray();
        }
    }
}
