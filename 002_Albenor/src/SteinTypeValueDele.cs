/// <summary>A change of one typed value: type says which, value is the new value.</summary>
public delegate void SteinTypeValueDele(int type, int value);
