/*
 * Wraps MAUI SecureStorage and Preferences for the app's stored values. Objects saved by key are
 * JSON-encoded with System.Text.Json into secure storage. Proofing beacons live in a dictionary
 * keyed by proofing id, which is loaded once from the Beacon preference with Newtonsoft.Json, held
 * in a static field and written back whole after every change. ClearData empties only secure
 * storage, not the beacon preference or its cached dictionary.
 */
using Galdelin.NewProofing.Sylevex.Enums;
using Galdelin.NewProofing.Sylevex;
using Galdelin.NewProofing.Sylevex.Model;
using Newtonsoft.Json;
using Microsoft.Maui.Storage;
using System.Globalization;
using System.Text.Json;
using System.Threading.Tasks;

namespace Galdelin.NewProofing.Helpers;
public static class SecureStorageHelper
{
    public static async Task SetAsync(string key, string value)
    {
        await SecureStorage.SetAsync(key, value);
    }
    public static async Task<string> GetAsync(string key)
    {
        return await SecureStorage.GetAsync(key);
    }
    public static bool Remove(string key) => SecureStorage.Remove(key);
    public static void ClearData()
    {
        SecureStorage.RemoveAll();
    }
    private static Dictionary<Guid, ProofingBeacon> tags;

    public static string SelectedLanguage
    {
        // With no stored choice, the device culture's two-letter code, such as en, is returned.
        get => Preferences.Get("Language", CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
        set => Preferences.Set("Language", value);
    }
    public static async Task SaveObjectAsync<T>(string key, T obj)
    {
        try
        {
            // Serialization or storage errors are only written to the console, so the caller
            // cannot tell the save failed.
            string json = System.Text.Json.JsonSerializer.Serialize(obj);
            await SecureStorage.SetAsync(key, json);
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Error saving object: {ex.Message}");
        }
    }
    // Retrieve the object safely
    public static async Task<T> GetObjectAsync<T>(string key)
    {
        try
        {
            string json = await SecureStorage.GetAsync(key);
            if (!string.IsNullOrEmpty(json))
            {
                return System.Text.Json.JsonSerializer.Deserialize<T>(json);
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Error retrieving object: {ex.Message}");
        }
        // A missing key, an empty value or a read or parse error all give default, which is null
        // for reference types.
        return default;
    }
    public static Dictionary<Guid, ProofingBeacon> Tags
    {
        get
        {
            try
            {
                if (tags == null)
                {
                    string data = Preferences.Get("Beacon", "");
                    tags = string.IsNullOrEmpty(data) ? new Dictionary<Guid, ProofingBeacon>() : JsonConvert.DeserializeObject<Dictionary<Guid, ProofingBeacon>>(data);
                }
                return tags;
            }
            catch
            {
                // A failed load is not cached, so each access after it tries the preference again.
                return new Dictionary<Guid, ProofingBeacon>();
            }
        }
    }

    public static void AddBeacon(Guid proofingId, ProofingBeacon beacon)
    {
        // Removing first lets an existing beacon for the same id be replaced instead of Add
        // throwing on a duplicate key.
        Tags.Remove(proofingId);
        Tags.Add(proofingId, beacon);
        SetTags();
    }


    private static void SetTags()
    {
        // Serialization sits outside the try, so only a failed preference write is reported to
        // Sentry.
        string data = JsonConvert.SerializeObject(Tags);
        try
        {
            Preferences.Set("Beacon", data);
        }
        catch (Exception ex)
        {
            Sentry.SentrySdk.CaptureException(ex);
        }
    }
    public static ProofingBeacon GetBeacon(Guid proofingId)
    {
        bool exists = Tags.TryGetValue(proofingId, out var beaconInfoEntry);
        if (exists) return beaconInfoEntry;
        return null;
    }


    public static void RemoveBeacon(Guid proofingId)
    {
        Tags.Remove(proofingId);
        SetTags();
    }
}
public class ProofingBeacon
{
    public TagActivationState State { get; set; }
    public BeaconData DetectedDevice { get; set; }
    public Beacon TagInfo { get; set; }
}
