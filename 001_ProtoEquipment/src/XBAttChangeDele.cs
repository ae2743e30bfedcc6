/// <summary>
/// Raised by XBAttriManager when an attribute changes: its type, new value and the change.
/// </summary>
public delegate void XBAttChangeDele(int type, int curValue, int delta);
