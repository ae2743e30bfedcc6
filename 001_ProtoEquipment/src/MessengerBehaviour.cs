/*
 * Gives each component its own Messenger, exposed read-only as IMessenger.
 */
using UnityEngine;

public class MessengerBehaviour : MonoBehaviour {

    private IMessenger messenger = new Messenger();

    public IMessenger Messenger
    {
        get { return this.messenger; }
    }
}
