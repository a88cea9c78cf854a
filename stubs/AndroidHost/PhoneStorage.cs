// Part of the phone's stand-in (not the app): the phone's preferences and secure storage, kept in
// JSON files in the stand-in's data folder so that a saved choice outlives a restart.
using System.Globalization;
using System.Text.Json;
using Microsoft.Maui.Storage;

namespace Galdelin.AndroidHost;

/// <summary>A string map saved to one file after each change.</summary>
public class FileStore
{
    private readonly string _path;
    private readonly Dictionary<string, string> _values;

    public FileStore(string path)
    {
        _path = path;
        _values = File.Exists(path)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) ?? new()
            : new();
    }

    public bool TryGet(string key, out string value)
    {
        lock (_values) return _values.TryGetValue(key, out value!);
    }

    public void Set(string key, string? value)
    {
        lock (_values)
        {
            if (value is null) _values.Remove(key); else _values[key] = value;
            File.WriteAllText(_path, JsonSerializer.Serialize(_values));
        }
    }

    public void Clear(string prefix)
    {
        lock (_values)
        {
            foreach (var key in _values.Keys.Where(k => k.StartsWith(prefix)).ToList()) _values.Remove(key);
            File.WriteAllText(_path, JsonSerializer.Serialize(_values));
        }
    }
}

/// <summary>Android's shared preferences.</summary>
public sealed class PhonePreferences(FileStore store) : IPreferences
{
    private static string Key(string key, string? sharedName) => $"{sharedName}|{key}";

    public bool ContainsKey(string key, string? sharedName = null) => store.TryGet(Key(key, sharedName), out _);

    public void Remove(string key, string? sharedName = null) => store.Set(Key(key, sharedName), null);

    public void Clear(string? sharedName = null) => store.Clear($"{sharedName}|");

    public void Set<T>(string key, T value, string? sharedName = null) =>
        store.Set(Key(key, sharedName), Convert.ToString(value, CultureInfo.InvariantCulture));

    public T Get<T>(string key, T defaultValue, string? sharedName = null) =>
        store.TryGet(Key(key, sharedName), out var text)
            ? (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture)
            : defaultValue;
}

/// <summary>Android's keystore-backed secure storage.</summary>
public sealed class PhoneSecureStorage(FileStore store) : ISecureStorage
{
    public Task<string?> GetAsync(string key) => Task.FromResult(store.TryGet(key, out var value) ? value : null);

    public Task SetAsync(string key, string value)
    {
        // The value is written unencrypted into the JSON file, unlike Android's secure storage,
        // which encrypts it with a key held in the Android keystore.
        store.Set(key, value);
        return Task.CompletedTask;
    }

    public bool Remove(string key)
    {
        var had = store.TryGet(key, out _);
        store.Set(key, null);
        return had;
    }

    public void RemoveAll() => store.Clear(string.Empty);
}
