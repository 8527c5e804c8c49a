using System;
using System.Collections.Generic;

/// <summary>
/// Data kept in dictionaries keyed by enum names.
/// </summary>
public class DataObjectDictionaryEnum : DataObject
{
	/// <summary>
	/// The saved dictionary with every name present; names missing from the save get the default.
	/// </summary>
	protected void loadDictionaryEnum<T>(string key, out Dictionary<string, T> dictionary, T defaultValue, string[] names)
	{
		dictionary = DB.loadDataDictionary<string, T>(key, null, false);
		if (dictionary == null)
		{
			dictionary = new Dictionary<string, T>();
		}

		foreach (string name in names)
		{
			if (!dictionary.ContainsKey(name))
			{
				dictionary[name] = defaultValue;
			}
		}
	}

	protected T getData<T>(Dictionary<string, T> dictionary, string key)
	{
		return getData(dictionary, key, default(T));
	}

	protected T getData<T>(Dictionary<string, T> dictionary, string key, T defaultValue)
	{
		T value;
		return dictionary.TryGetValue(key, out value) ? value : defaultValue;
	}

	protected void setData<T>(ref Dictionary<string, T> dictionary, string key, T value, bool saveDatabaseNow)
	{
		dictionary[key] = value;
		if (saveDatabaseNow)
		{
			save();
		}
	}

	protected void setEnum<T>(string name, ref T field, bool saveDatabaseNow) where T : struct
	{
		field = (T)Enum.Parse(typeof(T), name);
		if (saveDatabaseNow)
		{
			save();
		}
	}
}
