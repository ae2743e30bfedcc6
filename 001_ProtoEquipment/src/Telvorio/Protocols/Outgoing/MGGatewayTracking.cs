/*
 * Sends a device tracking record with a run-wide unique id, app and channel ids, the device
 * identifier and the device model. The reply is not acted on. One lazily created instance is
 * reused.
 */
using UnityEngine;
using System;
using SimpleJson;
namespace Telvorio.Protocols.Outgoing
{
	public class MGGatewayTracking : NORDEVEXGatewayCmdBase{
		/// <summary>
		/// Set once from the clock ticks when the class is first used, so every tracking send in
		/// one run carries the same id.
		/// </summary>
		private static string uniqueId = DateTime.Now.Ticks.ToString();
		private static MGGatewayTracking mInstance = null;
		
		private MGGatewayTracking(){
			
		}
		
		public static MGGatewayTracking GetInstance(){
			if( mInstance == null ){
				mInstance = new MGGatewayTracking();
			}
			
			return mInstance;
		}
		
		protected override void SetupCommand()
		{
			toJson.Add("commandId", CommandId );
			// flag is always 1, and openId, eventId and serverId are always empty.
			toJson.Add("flag", 1);
			toJson.Add("uniqueId", uniqueId );
			toJson.Add("appId", 13 );
			toJson.Add("channelId", ServerInfoHelper.CHANNEL_ID);
			toJson.Add("openId", string.Empty );
			toJson.Add("eventId", string.Empty );
			toJson.Add("imei", imei ); 
			toJson.Add("mac", mac );
			// Unity's deviceUniqueIdentifier is sent under the idfa key.
			toJson.Add("idfa", SystemInfo.deviceUniqueIdentifier );
			toJson.Add("serverId", string.Empty );
			// Non-visible characters are replaced in the model name, the same way the login
			// commands do it.
			toJson.Add("ua", StringUtil.ReplaceNonvisibleCharacters(SystemInfo.deviceModel)  );
		}
		
		protected override void InternalHandleCallback ()
		{
			if( IsSuccess )
			{
				
			}
		}
		
		protected override short CommandId {
			get {
				return 5005;
			}
		}
		
		public bool IsSuccess
		{
			// Returns true whatever the reply holds.
			get{ return true; }
		}
	}

}
