/*
 * Models server areas and their servers. A server comes from gateway JSON, a protobuf gateway
 * item, a GCloud leaf node, or a copy of another item marked as a friend server. Each MGServerItem
 * keeps a list of "host:port" addresses, and NextAddress picks the current one that Ip and Port
 * report. CanShow and Openflag depend on the current user type and SDK mode. RouteFlag is built
 * and cached on first read when no route flag was supplied.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SimpleJson;
using Telvorio.Protocols.Outgoing;

namespace Telvorio.Protocols.Outgoing
{
	/// <summary>
	/// An area's name and id with its servers; the Setup overloads replace the list and AddServer
	/// appends to it.
	/// </summary>
	public class MGServerArea{
		public string name;
		public int id;
		public string defaultServerID;
		public List<MGServerItem> servers = new List<MGServerItem>();

		public void Setup( JsonArray jServers ){
			servers.Clear();
			// Clearing first stops repeated refreshes from duplicating servers; each element must
			// be a JsonObject or the foreach cast throws.
			foreach (JsonObject jems in jServers) {
				servers.Add( new MGServerItem(jems) );
			}
		}
		
		public void Setup( List<ProtoGateWay.ServerItem> pServers )
		{
			servers.Clear();
			foreach( ProtoGateWay.ServerItem pems in pServers )
			{
				servers.Add( new MGServerItem( pems ) );
			}
		}
		
		public void AddServer( MGServerItem newItem )
		{
			// servers is public, so it can be null only if someone assigned null from outside.
			if( servers == null )
			{
				servers = new List<MGServerItem>();
			}
			servers.Add( newItem );
		}
	}
	
	public class MGServerItem
	{
		protected string mServerId;
		protected string mServerName;
		protected string mServerDesc;
		/// <summary>
		/// -127 marks a closed server; the leaf constructor maps GCloud flags to 1–3.
		/// </summary>
		protected sbyte mOpenFlag;
		protected string mIp;
		protected int mPort;
		protected string mRouteFlag;
		protected string mMark;
		public string mTips;
		private bool mFriendServer;
		/// <summary>
		/// Holds "usertype", "hot", "recommend" and "new". Only the leaf and copy constructors fill
		/// it, so JSON and proto items report false for IsHot, IsRecomment and IsNew.
		/// </summary>
		protected Dictionary<string, string> mServerAttrDic = new Dictionary<string, string>();

		/// <summary>
		/// -1 means no address has been chosen yet.
		/// </summary>
		protected int ipIndex = -1;
		protected List<string> mIpList = new List<string>();

		public MGServerItem(JsonObject serverItemJson)
		{
			mServerId = ReadJsonString(serverItemJson, "serverId");
			mServerName = ReadJsonString(serverItemJson, "serverName");
			mServerDesc = ReadJsonString(serverItemJson, "serverDesc");
			mFriendServer = false;
			mOpenFlag = (sbyte)ReadJsonInt(serverItemJson, "openFlag");
			mIp = ReadJsonString(serverItemJson, "ip");
			mPort = (int)ReadJsonInt(serverItemJson, "port");
			mRouteFlag = ReadJsonString(serverItemJson, "routeFlag");
			mMark = ReadJsonString(serverItemJson, "mark");
			mTips = ReadJsonString(serverItemJson, "tips");
			mIpList.Clear();
			// The JSON and proto constructors store one address and skip NextAddress because mIp
			// and mPort are already set.
			mIpList.Add( mIp + ":" + mPort );
		}
		
		public MGServerItem(ProtoGateWay.ServerItem pServer)
		{
			mServerId = pServer.serverId;
			mServerName = pServer.serverName;
			mServerDesc = pServer.serverDesc;
			mFriendServer = false;
			mOpenFlag = (sbyte)pServer.openFlag;
			mIp = pServer.ip;
			mPort = pServer.port;
			// An empty routeFlag array encodes to an empty string, which makes the RouteFlag
			// getter build one.
			mRouteFlag = System.Convert.ToBase64String(pServer.routeFlag);
			mMark = pServer.mark;
			mIpList.Clear();
			mIpList.Add( mIp + ":" + mPort );
		}
		
		public MGServerItem( GCloud.LeafNode pLeaf )
		{
			mServerId = pLeaf.CustomData.Attr1.ToString();
			mServerName = pLeaf.Name;
			mServerDesc = string.Empty;
			mFriendServer = false;
			// Keeps the role with the highest RoleLevel above 0, and an equal level doesn't
			// replace an earlier pick. A role whose UserData has more than five comma fields must
			// have field 5 equal to "ios" under sEmuForIOS, or "android" otherwise. Roles with
			// shorter or empty UserData skip that test. For example, on Android a level-10
			// "a,b,c,d,e,ios" role loses to a level-5 "a,b,c,d,e,android" role.
			if(pLeaf.RoleCollection != null && pLeaf.RoleCollection.RoleInfos != null && pLeaf.RoleCollection.RoleInfos.Count>0)
			{
				GCloud.TDirRoleInfo roleDirInfo = null;
				foreach( var roleInfo in pLeaf.RoleCollection.RoleInfos )
				{
					if ( roleInfo != null && roleInfo.RoleLevel>0 )
					{
						if( roleDirInfo == null || roleDirInfo.RoleLevel < roleInfo.RoleLevel)
						{
							if( !string.IsNullOrEmpty( roleInfo.UserData ) && roleInfo.UserData.Length > 0 )
							{
								string[] infos = roleInfo.UserData.Split(',');
								if( infos!= null && infos.Length > 5 )
								{
									if( SDKConnecterRoot.sEmuForIOS)
									{
										if( !infos[5].Equals("ios") )
											continue;
									}else
									{
										if( !infos[5].Equals("android") )
										{
											continue;
										}
									}
								}
							}
							roleDirInfo = roleInfo;
						}
					}
				}
				if( roleDirInfo != null )
				{
					// ServerDesc becomes the role's UserData plus its level, so
					// "a,b,c,d,e,android" at level 5 gives "a,b,c,d,e,android,5".
					mServerDesc = roleDirInfo.UserData+","+roleDirInfo.RoleLevel;
				}
			}
			Debug.LogWarning("MGServerItem " + mServerName + " UserData " + pLeaf.CustomData.UserData + " flag " + pLeaf.Flag + " serverDesc " + mServerDesc );
			mOpenFlag = SwicthOpenFlag(pLeaf.Flag);
			mRouteFlag = string.Empty;
			mMark = string.Empty;
			mIp = string.Empty;
			mPort = 0;
			mIpList.Clear();
			// The Url holds whitespace-separated entries, and NextAddress expects each one to be
			// "host:port".
			mIpList.AddRange( System.Text.RegularExpressions.Regex.Split( pLeaf.Url.Trim(), @"\s+" ));
			mServerAttrDic.Clear();
			// Limited wins over Experience when both tags are set; an untagged leaf gets "1".
			if(( pLeaf.Tag & GCloud.TreeNodeTag.Limited ) != 0 )
			{
				mServerAttrDic["usertype"] = "8";
			}else if(( pLeaf.Tag & GCloud.TreeNodeTag.Experience ) != 0 )
			{
				mServerAttrDic["usertype"] = "2";
			}else{
				mServerAttrDic["usertype"] = "1";
			}
			mServerAttrDic["hot"] =  (( pLeaf.Tag & GCloud.TreeNodeTag.Hot ) != 0)?"1":"0";
			mServerAttrDic["recommend"] = (( pLeaf.Tag & GCloud.TreeNodeTag.Recommend ) != 0)?"1":"0";
			mServerAttrDic["new"] = (( pLeaf.Tag & GCloud.TreeNodeTag.New ) != 0)?"1":"0";

			// A random start spreads clients across the leaf's addresses.
			NextAddress( true );
		}

		public MGServerItem(MGServerItem pOriItem)
		{
			mServerId = pOriItem.mServerId;
			mServerName = pOriItem.mServerName;
			mServerDesc = string.Empty;
			// Copies are friend servers with an empty description.
			mFriendServer = true;
			mOpenFlag = pOriItem.mOpenFlag;
			mRouteFlag = pOriItem.mRouteFlag;
			mMark = pOriItem.mMark;
			mIp = pOriItem.mIp;
			mPort = pOriItem.mPort;
			mIpList.Clear();
			// The addresses and attributes are copied into this item's own collections; a random
			// address then replaces the copied mIp and mPort.
			mIpList.AddRange( pOriItem.mIpList.ToArray() );

			mServerAttrDic.Clear();
			foreach( string key in pOriItem.mServerAttrDic.Keys )
				mServerAttrDic[key] = pOriItem.mServerAttrDic[key];

			ipIndex = -1;
			NextAddress( true );
		}
		
		/// <summary>
		/// 服务器编号
		/// </summary>
		/// <value>服务器编号</value>
		public string ServerId {
			get {
				return mServerId;
			}
		}
		
		/// <summary>
		/// 服务器名称
		/// </summary>
		/// <value>服务器名称</value>
		public string ServerName {
			get {
				return mServerName;
			}
		}
		
		/// <summary>
		/// 服务器简述备用
		/// </summary>
		/// <value>服务器简述</value>
		public string ServerDesc {
			get { return mServerDesc;}
			set { mServerDesc = value;}
		}

		public bool FriendServer {
			get {
				return mFriendServer;
			}
		}
		
		/// <summary>
		/// 服务器是否开启
		/// </summary>
		/// <value>服务器是否开启</value>
		public sbyte Openflag {
			get {
				// Whitelisted users see a closed server (-127) as open with value 2.
				if( mOpenFlag == -127 && ClientUserData.CurUser.userType == ClientUserData.UserType.WhiteList )
				{
					return 2;
				}else
				{
					return mOpenFlag;
				}
			}
		}

		public bool IsHot {
			get{
				return mServerAttrDic.ContainsKey("hot") && mServerAttrDic["hot"].Equals("1");
			}
		}

		public bool IsRecomment {
			get{
				return mServerAttrDic.ContainsKey("recommend") && mServerAttrDic["recommend"].Equals("1");
			}
		}

		public bool IsNew {
			get{
				return mServerAttrDic.ContainsKey("new") && mServerAttrDic["new"].Equals("1");
			}
		}
			
		public bool CanShow {
			get{
				// Outside platform mode every server shows. Normal users see usertype "1" or
				// untagged servers, and Testers see only "2". WhiteList users see all servers, and
				// any other user type sees none, so "8" servers reach only the whitelist.
				if( SDKConnecterRoot.SDKType != GameOperatorType.PlatModuleUsing )
				{
					return true;
				}
				switch(ClientUserData.CurUser.userType )
				{
					case ClientUserData.UserType.Normal:
					if( mServerAttrDic.ContainsKey("usertype") )
					{
						return mServerAttrDic["usertype"].Equals("1");
					}
					return true;
					
					case ClientUserData.UserType.Tester:
						if( mServerAttrDic.ContainsKey("usertype") )
						{
							return mServerAttrDic["usertype"].Equals("2");
						}
					return false;
						
					case ClientUserData.UserType.WhiteList:
					return true;
				}

				return false;
			}
		}

		/// <summary>
		/// 当前服务器IP地址
		/// </summary>
		/// <value>服务器IP地址</value>
		public string Ip {
			get {
				return mIp;
			}
		}
		
		/// <summary>
		/// 当前服务器端口号
		/// </summary>
		/// <value>服务器端口号</value>
		public int Port {
			get {
				return mPort;
			}
		}
		
		public List<string> Addresses {
			get {
				return mIpList;
			}
		}

		public string RouteFlag
		{
			get{
				// When no flag was supplied, the getter builds one. It takes two fixed bytes, then
				// the character length of "13:serverId:userId" as a big-endian two-byte count,
				// then that string's UTF-8 bytes, and Base64-encodes the result. For server "7"
				// and user "42", the string "13:7:42" gives length bytes 0 and 7. The result is
				// cached, so a later userId change does not alter it.
				if( string.IsNullOrEmpty( mRouteFlag ) )
				{
					List<byte> temp = new List<byte>();
					temp.Add( 84);
					temp.Add( 88);
					string strTemp = "13:" + ServerId + ":" + ClientUserData.CurUser.userId;
					byte[] tempLoginId = System.Text.Encoding.UTF8.GetBytes(strTemp);
					int len = strTemp.Length;
					temp.Add( (byte) ( len>>8 ));
					temp.Add( (byte) ( len & 0xff ) );
					temp.AddRange( tempLoginId );
					mRouteFlag = System.Convert.ToBase64String( temp.ToArray() );
				}
				return mRouteFlag;
			}
		}

		/// <summary>
		/// 备用标志
		/// </summary>
		/// <value>备用标志</value>
		public string Mark {
			get {
				return mMark;
			}
		}

		public void NextAddress( bool random=false )
		{
			// With no addresses, the current address is cleared.
			if (mIpList.Count <= 0) {
				ipIndex = -1;
				mIp = string.Empty;
				mPort = 0;
				return;
			}

			// Random picks any index; otherwise it cycles, so with three entries index 2 goes to
			// 0, and from -1 the first step is 0.
			ipIndex = random ? UnityEngine.Random.Range (0, mIpList.Count) : (ipIndex + 1) % mIpList.Count;
			
			string[] str = System.Text.RegularExpressions.Regex.Split (mIpList [ipIndex], ":", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			mIp = str [0].ToString ();
			// An entry without ":" throws on str[1], and a port that is not a number throws from
			// int.Parse.
			mPort = int.Parse (str [1].ToString());
		}

		private sbyte SwicthOpenFlag( GCloud.TreeNodeFlag flag )
		{
			switch (flag) 
			{
			case GCloud.TreeNodeFlag.Heavy:
				return 3;
			case GCloud.TreeNodeFlag.Crown:
				return 2;
			case GCloud.TreeNodeFlag.Fine:
				return 1;
			case GCloud.TreeNodeFlag.Unavailable:
				return -127;
			default:
				// Unavailable and every unlisted flag give -127, the closed value that Openflag
				// checks for.
				return -127;
			}
		}
		
		protected string ReadJsonString(SimpleJson.JsonObject json, string field)
		{
			if (json.ContainsKey(field))
			{
				return json[field].ToString();
			}
			return string.Empty;
		}
		
		/// <summary>
		/// The value must be a boxed long; any other type fails the cast, which is logged and gives
		/// 0, the same as a missing field.
		/// </summary>
		protected long ReadJsonInt(SimpleJson.JsonObject json, string field)
		{
			try {
				if (json.ContainsKey (field)) {
					return (long)json [field];
				}
				Debug.Log("Read Json Num failed [" + field + "]");
				return 0;
			} catch (Exception exp) {
				Debug.LogError("Read Json Num failed [" + field + "] [" + json[field].GetType() +"]" + exp.ToString());
				return 0;
			}
           
        }

		/// <summary>
		/// Static, so all items share one value, starting at 0.
		/// </summary>
		public static int mServerBigAreaID=0;
	}
}
