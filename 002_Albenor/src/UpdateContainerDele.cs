/// <summary>An item of an SUIItemContainer reports event evt.</summary>
public delegate void UpdateContainerDele(int evt, ASUIItemBase item);
