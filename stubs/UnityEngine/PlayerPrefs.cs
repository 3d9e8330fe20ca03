// Stand-in for the engine's PlayerPrefs: kept in a plain file that a later run reads back.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine;

public static class PlayerPrefs
{
    /// <summary>For the host: the file, in the working folder unless set.</summary>
    public static string path = "PlayerPrefs.txt";
    static Dictionary<string, string> _values;
    static string _loadedPath;

    static Dictionary<string, string> Values
    {
        get
        {
            if (_loadedPath != path)
            {
                _loadedPath = path;
                _values = File.Exists(path) ? File.ReadAllLines(path).Select(line => line.Split('\t')).ToDictionary(pair => pair[0], pair => pair[1]) : new();
            }
            return _values;
        }
    }

    public static bool HasKey(string key) => Values.ContainsKey(key);

    public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out string value) && int.TryParse(value, out int result) ? result : defaultValue;

    public static float GetFloat(string key, float defaultValue = 0) => Values.TryGetValue(key, out string value) && float.TryParse(value, CultureInfo.InvariantCulture, out float result) ? result : defaultValue;

    public static void SetInt(string key, int value) => Set(key, value.ToString(CultureInfo.InvariantCulture));

    public static void SetFloat(string key, float value) => Set(key, value.ToString(CultureInfo.InvariantCulture));

    public static void DeleteKey(string key)
    {
        Values.Remove(key);
        Save();
    }

    /// <summary>
    /// Writes the whole file on every Set and DeleteKey, while Unity keeps changes in memory until
    /// PlayerPrefs.Save or quitting.
    /// </summary>
    static void Set(string key, string value)
    {
        Values[key] = value;
        Save();
    }

    static void Save() => File.WriteAllLines(path, _values.Select(pair => pair.Key + "\t" + pair.Value));
}
