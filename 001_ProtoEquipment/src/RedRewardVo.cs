/*
 * Holds a role name, an untyped server payload and a red envelope type.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class RedRewardVo
{
	public string RoleName
	{
		get;
		set;
	}

	public object ServerData
	{
		get;
		set;
	}

	public EnumRedEnvalopeType RedType
	{
		get;
		set;
	}
}
