/// <summary>SteinModuleFactory has made a module ready.</summary>
public delegate void SteinModuleReadyDele(ASteinModuleBase newModule);
