/*
 * Generic XML-serializable container of named sets. The list of sets is the serialized state. An
 * array of set names is built from it lazily on the first read of SetKeys and is rebuilt after
 * SetDirty, which AddSet and RemoveSet both call.
 */
using System.Collections.Generic;
using System;
using System.Xml.Serialization;
using System.IO;
using UnityEngine;

public abstract class SetDataBase
{
	public string name="NewSet";
}

public abstract class XmlSetsDataBase<T> where T:SetDataBase
{
	public List<T> setsList;
	
	[XmlIgnore]
	protected string[] setKeys;
	private bool _inited;
	private bool _dirty = false;

	protected XmlSetsDataBase()
	{
	}

	[XmlIgnore]
	public List<T> SetsList
	{
		get
		{ return this.setsList; }
	}

	public string[] SetKeys
	{
		get
		{
			this.TryInitData();
			return this.setKeys;
		}
	} 

	public void Init()
	{
		// Creates the empty list; a container not filled by deserialization has no list until this
		// runs.
		this.setsList = new List<T>();
	}

	protected void TryInitData()
	{
		// Renaming a set or editing SetsList directly does not mark the cache dirty, so call
		// SetDirty for SetKeys to show the change.
		if (!this._inited || this._dirty)
		{
			Debug.Log ("TryInitData set count["+this.SetsList.Count+"]");
			this.setKeys = new string[this.SetsList.Count];
			for (int index = 0; index < this.SetsList.Count; ++index)
				this.setKeys[index] = this.SetsList[index].name;
			this._inited = true;
			this._dirty = false;
		}
	}

	public void SetDirty()
	{
		this._dirty = true;
	}

	public T GetSet(string setName)
	{
		// Returns the first set with that name, or null when none matches.
		return this.SetsList.Find(match => match.name == setName);
	}

	public void AddSet(T setData)
	{
		if( setData == null)
		{
			Debug.LogError("InvalidDataException");
		}
		this.SetsList.Add(setData);
		this.SetDirty();
	}

	public void RemoveSet(T setData)
	{
		if (setData == null)
		{
			Debug.LogError("InvalidDataException");
		}
		try
		{
			this.SetsList.Remove(setData);
		}
		catch (Exception e)
		{
			Debug.LogError(e.ToString());
		}
		this.SetDirty();
	}
}
