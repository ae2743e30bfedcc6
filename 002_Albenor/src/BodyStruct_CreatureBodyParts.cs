/*
 * Holds the body structure data for one creature as a named set: body part names and indices, body
 * part entries and dummy points. BodyStructSetsData gathers such sets into an XML-serializable
 * collection.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;

[XmlInclude(typeof(SetDataBase))]
public class BodyStructSet : SetDataBase
{
    public List<string> BodypartIndexNameList = new List<string>();
    public List<int> BodypartIndexList = new List<int>();
    public List<CreatureBodypartData> bodyElementStruct = new List<CreatureBodypartData>();
	public List<DummyPointData> dummyPointList = new List<DummyPointData>();

	public BodyStructSet()
	{
	}
}

public class BodyStructSetsData  : XmlSetsDataBase<BodyStructSet>
{
	public BodyStructSetsData()
	{
	}
}
