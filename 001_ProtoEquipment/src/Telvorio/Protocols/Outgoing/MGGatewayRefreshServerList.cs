/*
 * Requests the server list for the current user and hands the reply's areas array to
 * ServerInfoHelper. The userId comes from a successful login reply, so send this after that login.
 */
using UnityEngine;
using SimpleJson;
namespace Telvorio.Protocols.Outgoing
{
	public class MGGatewayRefreshServerList : NORDEVEXGatewayCmdBase
	{
		private static MGGatewayRefreshServerList mInstance = null;
		
		private MGGatewayRefreshServerList()
		{
			
		}
		
		public static MGGatewayRefreshServerList GetInstance()
		{
			if( mInstance == null )
			{
				mInstance = new MGGatewayRefreshServerList();
			}
			
			return mInstance;
		}
		
		protected override void SetupCommand()
		{
			toJson.Add ("commandId", CommandId);
			toJson.Add ("appId", 13);
			toJson.Add ("channelId", ServerInfoHelper.CHANNEL_ID);
			// Sends whatever userId holds when SetupCommand runs.
			toJson.Add ("userId", ClientUserData.CurUser.userId );
		}
		
		// The reply carries the server areas, as the login reply does.
		protected override void InternalHandleCallback ()
		{
			// Runs without checking any status; `as` yields null when "areas" is not a JsonArray.
			ServerInfoHelper.GetInstance().RefreshServerAreas( mCallbackJson["areas"] as JsonArray);
		}

		protected override short CommandId {
			get {
				return 5010;
			}
		}
	}
}
