using System;

/// <summary>
/// Raised by MapOpenedListener once the map has opened.
/// </summary>
public delegate void SmallMap_FjdxApply_Hadnler(object sender, EventArgs e);
