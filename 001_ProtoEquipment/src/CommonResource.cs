using UnityEngine;
using FileUtility;




/// <summary>
/// Declares no members, so instances carry no state.
/// </summary>
public class CommonResource {
	
}
