using System.ComponentModel;

namespace Galdelin.NewProofing.Helpers.Localization;

/// <summary>
/// Looks up the UI's strings in the <see cref="Language"/> resources for the current
/// <see cref="Language.Culture"/>. Bindings to its indexer are read again on <see cref="Invalidate"/>,
/// so a language switch shows at once. A key with no resource reads as itself.
/// </summary>
public class Translator : INotifyPropertyChanged
{
    public static Translator Instance { get; } = new();

    public event PropertyChangedEventHandler? PropertyChanged;

    public string this[string key] => Translate(key);

    public static string Translate(string key) =>
        string.IsNullOrEmpty(key) ? key : Language.ResourceManager.GetString(key, Language.Culture) ?? key;

    /// <summary>
    /// Tells every binding to the indexer that the language changed.
    /// </summary>
    public void Invalidate() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(null));
}

/// <summary>
/// <c>"Key".Translate()</c> for code that builds its texts.
/// </summary>
public static class TranslatorExtensions
{
    public static string Translate(this string key) => Translator.Translate(key);
}
