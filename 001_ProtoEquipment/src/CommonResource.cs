/*
 * Declares an empty CommonResource class with no members or behavior.
 */
using UnityEngine;




public class CommonResource {
	
}
