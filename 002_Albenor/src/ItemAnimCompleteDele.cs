/// <summary>ContainerAnimHelper has finished animating one item.</summary>
public delegate void ItemAnimCompleteDele(ASUIItemBase item);
