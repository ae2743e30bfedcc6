/*
 * Builds the PIN login request and keeps the returned user id and token. Compared with
 * MGGatewayLogin, it leaves passportId and versionToken empty. It fixes firstLogin at 1 and both
 * versions at 1, and it sends no cooperation fields. Its callback notifies no connecter. Status
 * and Info read the reply without checking that the fields exist.
 */
using UnityEngine;
using SimpleJson;
namespace Telvorio.Protocols.Outgoing
{
	public class MGGatewayPinLogin : NORDEVEXGatewayCmdBase
	{
		private static MGGatewayPinLogin mInstance = null;
		
		private MGGatewayPinLogin()
		{
		}
		
		public static MGGatewayPinLogin GetInstance()
		{
			if( mInstance == null )
			{
				mInstance = new MGGatewayPinLogin();
			}
			
			return mInstance;
		}
		
		protected override void SetupCommand()
		{
			toJson.Add ("commandId", CommandId);
			toJson.Add ("passportId", string.Empty );
			// Only the SDK token identifies the user here, since passportId is empty.
			toJson.Add ("passwd", (ClientUserData.CurUser.sdkToken));
			toJson.Add ("langType", GameLangDataForm.sServerLanguages[GameLangDataForm.sCurLanguageIndex]);
			toJson.Add ("appId", 13);
			toJson.Add ("osType", 2);
			toJson.Add ("firstLogin", 1);
			toJson.Add ("ua", StringUtil.ReplaceNonvisibleCharacters(SystemInfo.deviceModel) );
			toJson.Add ("phone", string.Empty);
			toJson.Add ("channelId", ServerInfoHelper.CHANNEL_ID);
			toJson.Add ("resType", string.Empty);
			toJson.Add ("ip", 0);
			toJson.Add ("connectType", 0);
			toJson.Add ("imei", string.Empty);
			// Constant versions stand in for the resource manager's version that the normal login
			// sends.
			toJson.Add ("codeVersion", 1);
			toJson.Add ("resVersion", 1);
			toJson.Add ("subChannelId", string.Empty);
			toJson.Add ("versionToken", string.Empty);
			toJson.Add ("timestamp", SteinTime.TimeStamp);
			toJson.Add ("sign", string.Empty);
		}
		
		// A successful PIN login keeps the user id and token, as MGGatewayLogin does.
		protected override void InternalHandleCallback ()
		{
			if( IsSuccess )
			{
				ClientUserData.CurUser.userId = mCallbackJson["userId"].ToString();
				ClientUserData.CurUser.authToken = mCallbackJson["tokenId"].ToString();
			}
		}

		protected override short CommandId 
		{
			get
			{
				return 5209;
			}
		}

		public byte Status
		{
			get{
				// No presence check, unlike MGGatewayLogin, which returns 0 when status is absent.
				return byte.Parse( mCallbackJson["status"].ToString() );
			}
		}
		
		public string Info
		{
			get{
				return mCallbackJson["info"].ToString();
			}
		}
		
		public bool IsSuccess
		{
			get{
				// Status 1 means success and 11 means a PIN is needed, the same codes the normal
				// login uses.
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
