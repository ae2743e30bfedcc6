/// <summary>A SteinUIWrapContent was dragged to its bottom.</summary>
public delegate void DragToBottomHandler();
