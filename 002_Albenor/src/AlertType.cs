/// <summary>
/// Four alert kinds, set by button count or a text variant.
/// </summary>
public enum AlertType
{ SingleBtn, TwoBtn, ThreeBtn, Text }
