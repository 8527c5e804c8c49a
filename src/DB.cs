/*
 * Static key-value persistence helpers around ES2, with one save and one load method for each of
 * int, float, bool, string, List and Dictionary. Each loader checks ES2.Exists before loading.
 * When the key is absent, it falls back to the caller's default and can write that default back
 * through the matching save method. Every call builds a message for log, but log has an empty
 * body, so nothing is printed. deleteDatabase and isExist pass straight through to ES2 for wiping
 * and probing keys.
 */
using UnityEngine;
using System.Collections.Generic;

public class DB
{
	public DB ()
	{
	}

    #region Internal Save and load opeartions

    public static void saveDataInt(string key, int newValue)
    {
        ES2.Save(newValue, key);
        log("Saved data (Key: " + key.ToString() + " - Value: " + newValue + ")");
    }

    public static void saveDataFloat(string key, float newValue)
    {
        ES2.Save(newValue, key);
        log("Saved data (Key: " + key.ToString() + " - Value: " + newValue + ")");
    }

    public static void saveDataBool(string key, bool newValue)
    {
        ES2.Save(newValue, key);
        log("Saved data (Key: " + key.ToString() + " - Value: " + newValue + ")");
    }

    /// <summary>
    /// Concatenating a List into this message gives its type name, not its elements.
    /// </summary>
    public static void saveDataList<T>(string key, List<T> newValue)
    {
        ES2.Save(newValue, key);
        log("Saved data (Key: " + key.ToString() + " - Value: " + newValue + ")");
    }

    public static void saveDataDictionary<K, V>(string key, Dictionary<K, V> newValue)
    {
        ES2.Save(newValue, key);
        log("Saved data (Key: " + key.ToString() + " - Value: " + newValue + ")");
    }

    public static void saveDataString(string key, string newValue)
    {
        ES2.Save(newValue, key);
        log("Saved data (Key: " + key.ToString() + " - Value: " + newValue + ")");
    }

    /// <summary>
    /// Each loader returns the stored value if the key exists, otherwise the default, and writes
    /// that default first only when createAndSaveWithDefaultIfNotExist is true (false when left out).
    /// </summary>
    public static int loadDataInt(string key, int defaultValue, bool createAndSaveWithDefaultIfNotExist = false)
    {
        if (ES2.Exists(key))
        {
            // A stored value is returned as-is and never compared with defaultValue; a stored 0
            // with default 5 yields 0.
            int value = ES2.Load<int>(key);
            log("Loaded data (Key: " + key.ToString() + " - Value: " + value + ")");
            return value;
        }
        else
        {
            if (createAndSaveWithDefaultIfNotExist)
            {
                log("Cannot load, but creating and saving with default");
                // Once the default is written, the next call with this key takes the Exists branch
                // and returns the saved value.
                saveDataInt(key, defaultValue);
                return defaultValue;
            }
            else
            {
                log("Cannot load (NOT EXIST): " + key.ToString());
                return defaultValue;
            }
        }
    }

    public static float loadDataFloat(string key, float defaultValue, bool createAndSaveWithDefaultIfNotExist = false)
    {
        if (ES2.Exists(key))
        {
            // loadDataFloat and loadDataBool follow the same exists, auto-create and default
            // sequence as loadDataInt.
            float value = ES2.Load<float>(key);
            log("Loaded data (Key: " + key.ToString() + " - Value: " + value + ")");
            return value;
        }
        else
        {
            if (createAndSaveWithDefaultIfNotExist)
            {
                log("Cannot load, but creating and saving with default");
                saveDataFloat(key, defaultValue);
                return defaultValue;
            }
            else
            {
                log("Cannot load (NOT EXIST): " + key.ToString());
                return defaultValue;
            }
        }
    }

    public static bool loadDataBool(string key, bool defaultValue, bool createAndSaveWithDefaultIfNotExist = false)
    {
        if (ES2.Exists(key))
        {
            bool value = ES2.Load<bool>(key);
            log("Loaded data (Key: " + key.ToString() + " - Value: " + value + ")");
            return value;
        }
        else
        {
            if (createAndSaveWithDefaultIfNotExist)
            {
                log("Cannot load, but creating and saving with default");
                saveDataBool(key, defaultValue);
                return defaultValue;
            }
            else
            {
                log("Cannot load (NOT EXIST): " + key.ToString());
                return defaultValue;
            }
        }
    }

    /// <summary>
    /// Unlike the scalar loaders, createAndSaveWithDefaultIfNotExist has no default value here and
    /// must be passed.
    /// </summary>
    public static List<T> loadDataList<T>(string key, List<T> defaultValue, bool createAndSaveWithDefaultIfNotExist)
    {
        if (ES2.Exists(key))
        {
            List<T> value = ES2.LoadList<T>(key);
            log("Loaded data (Key: " + key.ToString() + " - Value: " + value + ")");
            return value;
        }
        else
        {
            if (createAndSaveWithDefaultIfNotExist)
            {
                log("Cannot load, but creating and saving with default");
                saveDataList(key, defaultValue);
                // The caller's own defaultValue instance is what gets returned here.
                return defaultValue;
            }
            else
            {
                log("Cannot load (NOT EXIST): " + key.ToString());
                // A missing key without auto-create returns null rather than defaultValue, so
                // callers need a null check.
                return null;
            }
        }
    }

    public static Dictionary<KT, VT> loadDataDictionary<KT, VT>(string key, Dictionary<KT, VT> defaultValue, bool createAndSaveWithDefaultIfNotExist)
    {
        if (ES2.Exists(key))
        {
            Dictionary<KT, VT> value = ES2.LoadDictionary<KT, VT>(key);
            log("Loaded data (Key: " + key.ToString() + " - Value: " + value + ")");
            return value;
        }
        else
        {
            if (createAndSaveWithDefaultIfNotExist)
            {
                log("Cannot load, but creating and saving with default");
                saveDataDictionary(key, defaultValue);
                return defaultValue;
            }
            else
            {
                log("Cannot load (NOT EXIST): " + key.ToString());
                // As with lists, a missing key without auto-create yields null, not defaultValue.
                return null;
            }
        }
    }

    public static string loadDataString(string key, string defaultValue, bool createAndSaveWithDefaultIfNotExist = false)
    {
        if (ES2.Exists(key))
        {
            string value = ES2.Load<string>(key);
            log("Loaded data (Key: " + key.ToString() + " - Value: " + value + ")");
            return value;
        }
        else
        {
            if (createAndSaveWithDefaultIfNotExist)
            {
                log("Cannot load, but creating and saving with default");
                saveDataString(key, defaultValue);
                return defaultValue;
            }
            else
            {
                // Unlike the list and dictionary loaders, a missing key here still returns
                // defaultValue without auto-create.
                log("Cannot load (NOT EXIST): " + key.ToString());
                return defaultValue;
            }
        }
    }

    public static void deleteDatabase()
    {
        log("WARNING! Deleteing database...");
        // Passes the persistent data path with a trailing slash to ES2.Delete; no key is involved
        // and nothing asks for confirmation.
        ES2.Delete(Application.persistentDataPath + "/");
    }

    public static bool isExist(string key)
    {
        // This is the same check the loaders use, so true here means a load call takes its
        // stored-value branch.
        return ES2.Exists(key);
    }

	/// <summary>
	/// Every save and load message in DB ends up here, so output added to this one method would
	/// cover all of them.
	/// </summary>
	private static void log(string info)
    {
    }

    #endregion

}
