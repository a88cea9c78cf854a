namespace Galdelin.NewProofing.Helpers.Localization;

/// <summary>
/// <c>{localization:Translate Key}</c>: a one-way binding to <see cref="Translator"/>'s indexer, so
/// the text follows the chosen language.
/// </summary>
[ContentProperty(nameof(Text))]
public class TranslateExtension : IMarkupExtension<BindingBase>
{
    public string Text { get; set; } = string.Empty;

    public BindingBase ProvideValue(IServiceProvider serviceProvider) =>
        new Binding($"[{Text}]", BindingMode.OneWay, source: Translator.Instance);

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
}
