/*
 * Builds the gateway login request as JSON and applies the reply to the current user. One lazily
 * created instance is reused. SetupCommand fills toJson with the account name and SDK token,
 * language, device model, version, and whether this account has started before. In platform-module
 * mode it also adds the SDK openid and access token. InternalHandleCallback stores the user id,
 * token and user type on success, refreshes either the server areas or the friend list, and then
 * always reports back through mConnecter.OnLoginResult. Status, Info and UserType read the reply
 * with defaults for missing fields.
 */
using UnityEngine;
using SimpleJson;
namespace Telvorio.Protocols.Outgoing
{
	public class MGGatewayLogin : NORDEVEXGatewayCmdBase
	{
		/// <summary>
		/// Created on the first GetInstance call, so every login goes through the same object.
		/// </summary>
		private static MGGatewayLogin mInstance = null;
		
		private MGGatewayLogin()
		{
		}
		
		public static MGGatewayLogin GetInstance()
		{
			if( mInstance == null )
			{
				mInstance = new MGGatewayLogin();
			}
			
			return mInstance;
		}
		
		protected override void SetupCommand()
		{
			toJson.Add ("commandId", CommandId);
			toJson.Add ("passportId", (ClientUserData.CurUser.userName));
			toJson.Add ("passwd", (ClientUserData.CurUser.sdkToken));
			toJson.Add ("langType", GameLangDataForm.sServerLanguages[GameLangDataForm.sCurLanguageIndex]);
			toJson.Add ("appId", 13);
			toJson.Add ("osType", 2);
			Albenor.Commons.Configuration config = Albenor.Commons.Configuration.GetGlobalConfiguration();
			// The flag is keyed by openID and defaults to true, so an account with no stored value
			// sends firstLogin 1.
			if( config.GetBool("FirstStart_" + ClientUserData.CurUser.openID, true) )
			{
				toJson.Add("firstLogin", 1);
			}else
			{
				toJson.Add("firstLogin", 0);
			}
			toJson.Add ("ua", StringUtil.ReplaceNonvisibleCharacters(SystemInfo.deviceModel) );
			toJson.Add ("phone", string.Empty);
			toJson.Add ("channelId", ServerInfoHelper.CHANNEL_ID);
			toJson.Add ("resType", string.Empty);
			toJson.Add ("ip", 0);
			toJson.Add ("connectType", 0);
			toJson.Add ("imei", string.Empty);
			// codeVersion and resVersion are the major and minor parts as strings, so version 3.7
			// sends "3" and "7".
			toJson.Add ("codeVersion", SteinResourceManager.GetInstance().CurrVersion.Major.ToString());
			toJson.Add ("resVersion", SteinResourceManager.GetInstance().CurrVersion.Minor.ToString());
			toJson.Add ("subChannelId", string.Empty);
			toJson.Add ("versionToken", ServerInfoHelper.updaterVersionTocken);
			toJson.Add ("timestamp", SteinTime.TimeStamp);
			toJson.Add ("sign", string.Empty);
			// Platform mode sends cooperationMode "1" plus the SDK identity; any other mode sends
			// only cooperationMode "0".
			if (SDKConnecterRoot.SDKType == GameOperatorType.PlatModuleUsing)
			{
				toJson.Add ("cooperationMode", "1" );
				toJson.Add ("platType", SDKConnecterRoot.sPlatformType.ToString() );
				toJson.Add("openid", ClientUserData.CurUser.openID );
				toJson.Add("accessToken", ClientUserData.CurUser.accessToken );
			}else
			{
				toJson.Add ("cooperationMode", "0");
			}
		}
		
		protected override short CommandId 
		{
			get
			{
				return 5212;
			}
		}

		protected override void InternalHandleCallback ()
		{
			if( IsSuccess )
			{
				ClientUserData.CurUser.userId = mCallbackJson["userId"].ToString();
				ClientUserData.CurUser.authToken = mCallbackJson["tokenId"].ToString();
				// UserType falls back to 1 when the reply has no userType.
				ClientUserData.CurUser.userType = (ClientUserData.UserType) UserType;
				Debug.LogWarning("ClientUserData.CurUser.userType" + ClientUserData.CurUser.userType );
				// Outside platform mode the server areas come from this reply; in platform mode
				// only an optional playFriends list is read.
				if( SDKConnecterRoot.SDKType != GameOperatorType.PlatModuleUsing)
				{
					ServerInfoHelper.GetInstance().RefreshServerAreas( mCallbackJson["areas"] as JsonArray);
				}else
				{
					if( mCallbackJson.ContainsKey("playFriends"))
					{
						ServerInfoHelper.GetInstance().RefreshServerSDKFriend(mCallbackJson["playFriends"] as JsonArray);
					}
				}
			}
			// Runs on failure as well, so the connecter must check IsSuccess, NeedPin or Info
			// itself.
			mConnecter.OnLoginResult(this);
		}
		
		public byte Status
		{
			get
			{
				// A missing status gives 0, so IsSuccess is false; byte.Parse throws unless the
				// value is an integer from 0 to 255.
				if( mCallbackJson.ContainsKey("status") )
				{
					return byte.Parse( mCallbackJson["status"].ToString() );
				}
				return 0;
			}
		}
		
		public string Info
		{
			get
			{
				if( mCallbackJson.ContainsKey("info") )
				{
					return mCallbackJson["info"].ToString();
				}
				return string.Empty;
			}
		}
		
		public int UserType
		{
			get
			{
				if( mCallbackJson.ContainsKey("userType") )
				{
					return int.Parse( mCallbackJson["userType"].ToString() );
				}
				return 1;
			}
		}
		
		public bool IsSuccess
		{
			get{
				return Status == 1;
			}
		}
		
		public bool NeedPin
		{
			get{
				return Status == 11;
			}
		}
	}
}
