/*
 * A MonoBehaviour whose Start is empty, so attaching it adds no behaviour.
 */
using UnityEngine;

namespace Telvorio.Protocols.Outgoing
{
	public class MGGatewayVersionCheck : MonoBehaviour {
	
		void Start () {
		
		}
	}		
}
