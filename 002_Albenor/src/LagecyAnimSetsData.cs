/*
 * Named set of animation names and logic indices, with an XML container collecting such sets.
 */
using System.Collections.Generic;

public class LagecyAnimSet : SetDataBase
{
	public List<string> AnimNameList = new List<string>();
	public List<int> AnimLogicIndexList = new List<int>();
	
	public LagecyAnimSet()
	{
	
	}
}


public class LagecyAnimSetsData  : XmlSetsDataBase<LagecyAnimSet>
{
	public LagecyAnimSetsData()
	{
	}
}
