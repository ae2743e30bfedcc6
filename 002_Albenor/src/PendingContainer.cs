/*
 * Merges several IPending children into one flag that is true while any child is pending. Children
 * recorded with RegistChildPending are only listed until InitPending subscribes to each child's
 * change event and recomputes. AddPending and RemovePending change the list and recompute, but
 * they neither subscribe nor unsubscribe. Clear detaches the handlers and empties the list.
 */
using System.Collections.Generic;

public class PendingContainer : IPending {
    private bool _pendingState = false;
    private List<IPending> _childPendingList = new List<IPending>();

    public event SteinBoolDele OnPendingStateChange;
    public bool HavePending { get { return _pendingState; } }

    /// <summary>
    /// Only records the child. It is not watched until InitPending runs.
    /// </summary>
    public void RegistChildPending(IPending pending) {
        this._childPendingList.Add(pending);
    }

    public void AddPending(IPending pending) {
        this._childPendingList.Add(pending);
        this.RefreshPending();
    }

    public void RemovePending(IPending pending) {
        this._childPendingList.Remove(pending);
        this.RefreshPending();
    }

    public void InitPending() {
        foreach (IPending child in this._childPendingList) {
            // Removing the handler before adding it keeps one subscription per child when
            // InitPending is called more than once.
            child.OnPendingStateChange -= this.HandleOnPendingStateChange;
            child.OnPendingStateChange += this.HandleOnPendingStateChange;
        }
        this.RefreshPending();
    }
    public void Clear() {
        foreach (IPending child in this._childPendingList) {
            child.OnPendingStateChange -= this.HandleOnPendingStateChange;
        }
        this._childPendingList.Clear();
    }

    /// <summary>
    /// ORs every child's flag, so an empty list gives false. The event is raised on each recompute,
    /// even when the value is unchanged.
    /// </summary>
    private void RefreshPending() {
        bool state = false;
        foreach (IPending child in this._childPendingList) {
            state |= child.HavePending;
        }
        this._pendingState = state;
        this.InvokePendingStateChangeEvent(this._pendingState);
    }

    private void HandleOnPendingStateChange(bool curValue) {
        this.RefreshPending();
    }

    protected void InvokePendingStateChangeEvent(bool newState) {
        if (OnPendingStateChange != null) {
            OnPendingStateChange(newState);
        }
    }
}
