using UnityEngine;

public class ServerData {

	public short id;

	public string name;

	public string ip;

	public short port;

	public ServerStatus status;

	public int orderIndex;

	public bool isRecommand;
	/// <summary>
	/// 开服时间
	/// </summary>
	public long openTime;
	/// <summary>
	/// 合服时间
	/// </summary>
	public long startTime;

	public int onlinePlayerNum;
	
	public bool isNew;
	
	public bool haveRole;
	
	public string roleName;
	
	public short roleLevel;
	
	public ServerData() {
	}
	
	/// <summary>
	/// Field order is ip, port, id, isNew, name, status, isRecommand, haveRole; a flag is true only
	/// for 1. RemoveEmptyEntries means an empty name shifts every later field by one. A parse error
	/// is logged and leaves the fields read so far set.
	/// </summary>
	public void Init(CustomBufMessage message) {
		try {
			string[] array = message.readUTF().Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
			if (array.Length != 8) {
				Debug.LogError("Message string array length [" + array.Length + "] is not valid!");
			}
			ip = array[0];
			// Port is read unsigned and kept in the short's bits, so values above 32767 read back negative.
			port = unchecked((short)ushort.Parse(array[1]));
			id = short.Parse(array[2]);
			isNew = (byte.Parse(array[3]) == 1) ? true : false;
			name = array[4];
			// The cast is unchecked, so a byte with no named member, such as 7, becomes an unnamed
			// enum value.
			status = (ServerStatus)byte.Parse(array[5]);
			isRecommand = (byte.Parse(array[6]) == 1) ? true : false;
			haveRole = (byte.Parse(array[7]) == 1) ? true : false;
			
		}catch(System.Exception ex) {
			Debug.LogError(ex);
		}
	}
	
	protected bool ByteStrToBoolean(string str) {
		return (byte.Parse(str) == 1) ? true : false;
	}

	public enum ServerStatus : byte {
		/// <summary>
		/// 隐藏
		/// </summary>
		HIDDEN = 0,
		/// <summary>
		/// 正常
		/// </summary>
		NOLMAL = 1,
		/// <summary>
		/// 爆满
		/// </summary>
		HOT =2,
		FULL = 3,
		/// <summary>
		/// 维护
		/// </summary>
		MAINTAIN = 4,
	}
	
	public void Print() {
		Debug.Log(this.name + this.ip);
	}
}
