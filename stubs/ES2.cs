// Stand-in for Easy Save 2 (ES2), the save plug-in: values kept by tag, as JSON, in one file under
// Application.persistentDataPath.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;

public static class ES2
{
    static string FilePath { get { return Path.Combine(Application.persistentDataPath, "save.es2.json"); } }

    static string loadedPath;
    static Dictionary<string, string> values;

    /// <summary>The file is read once per save folder; every write goes through Save and Delete.</summary>
    static Dictionary<string, string> Read()
    {
        if (loadedPath != FilePath)
        {
            values = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();
            loadedPath = FilePath;
        }
        return values;
    }

    public static void Save<T>(T value, string tag)
    {
        Dictionary<string, string> all = Read();
        all[tag] = JsonSerializer.Serialize(value);
        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllText(FilePath, JsonSerializer.Serialize(all));
    }

    public static bool Exists(string tag) { return Read().ContainsKey(tag); }

    public static T Load<T>(string tag) { return JsonSerializer.Deserialize<T>(Read()[tag]); }

    public static List<T> LoadList<T>(string tag) { return Load<List<T>>(tag); }

    public static Dictionary<K, V> LoadDictionary<K, V>(string tag) { return Load<Dictionary<K, V>>(tag); }

    /// <summary>A path ending in a slash is a folder: everything in it goes.</summary>
    public static void Delete(string path)
    {
        loadedPath = null;
        if (path.EndsWith("/") && Directory.Exists(path)) Directory.Delete(path, true);
        else if (File.Exists(path)) File.Delete(path);
    }
}
