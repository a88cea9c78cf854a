/*
 * Lets the user pick the app language from a fixed list and keeps the choice in Preferences under
 * the "Language" key. Choosing a ListView item stores its code, switches Language.Culture,
 * invalidates Translator, raises the four per-language flags and pops to the root page.
 * SelectedLanguage has no backing field: each read builds a LanguageInfo from the stored code, or
 * from the current culture's two-letter name when nothing is stored.
 */
using Galdelin.Domain.Globalization;
using Galdelin.NewProofing.Helpers.Localization;
using Galdelin.NewProofing.Interface;
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.ViewModels.Base;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace Galdelin.NewProofing.ViewModels;

public class LanguageViewModel : ViewModelBase
{
    public LanguageViewModel(INavigationService navigationService, IDialogService dialogService) : base(navigationService, dialogService)
    {
    }
    public override async Task Continue()
    {
    }
    public Command OnAppearingCommand => new Command(async () => await OnAppearing());
    public async Task OnAppearing()
    {
    }
    /// <summary>
    /// These flags are computed from the stored preference, so they only change through
    /// UpdateLanguage, which raises their notifications by hand.
    /// </summary>
    public bool IsEnglishSelected => SelectedLanguage.LanguageCode == "en";
    public bool IsDutchSelected => SelectedLanguage.LanguageCode == "nl";
    public bool IsDeutschSelected => SelectedLanguage.LanguageCode == "de";
    public bool IsFrenchSelected => SelectedLanguage.LanguageCode == "fr";
    /// <summary>
    /// The languages offered in the view: two cultures given by locale id. LanguageList copies them
    /// into a new list on each read.
    /// </summary>
    public static readonly LanguageInfo[] SupportedLanguages = new[]
    {
            new LanguageInfo(CultureInfo.GetCultureInfo(1033)),
            new LanguageInfo(CultureInfo.GetCultureInfo(1043))
        };
    public List<LanguageInfo> LanguageList { get { return SupportedLanguages.ToList(); } }
    public RelayCommand<object> SelectedProviderChanged => new RelayCommand<object>(ItemSelected);
    public void ItemSelected(object sender)
    {
        if (sender != null)
        {
            // The command passes the list control itself, and its SelectedItem is read as the
            // chosen language.
            var listView = sender as ListView;
            LanguageInfo selectedItem = listView.SelectedItem as LanguageInfo;

            //Update LanguageInfo
            UpdateLanguage(selectedItem);

            // Started without awaiting, so ItemSelected returns before the pop completes.
            NavigationService.PopToRootAsync();
        }
    }
    private bool _isSelected;

    public bool IsSelected
    {
        get { return _isSelected; }
        set
        {
            if (value != _isSelected)
            {
                _isSelected = value;
                this.RaisePropertyChangedEvent("IsSelected");
            }
        }
    }
    private void UpdateLanguage(LanguageInfo language)
    {
        SelectedLanguage = language;
        // The culture is set before Translator.Instance.Invalidate is called, so anything
        // refreshed by that call sees the new culture.
        Language.Culture = new CultureInfo(language.LanguageCode);
        Translator.Instance.Invalidate();
        RaisePropertyChangedEvent("IsEnglishSelected");
        RaisePropertyChangedEvent("IsDutchSelected");
        RaisePropertyChangedEvent("IsDeutschSelected");
        RaisePropertyChangedEvent("IsFrenchSelected");
    }

    public LanguageInfo SelectedLanguage
    {
        get
        {
            // Each read goes to Preferences and returns a new LanguageInfo, so two reads never
            // give the same object.
            return new LanguageInfo(CultureInfo.GetCultureInfo(Preferences.Get("Language", CultureInfo.CurrentCulture.TwoLetterISOLanguageName)));
        }
        set
        {
            Preferences.Set("Language", value.LanguageCode);
            this.RaisePropertyChangedEvent("SelectedLanguage");
        }
    }
    /// <summary>
    /// Returns the same stored language as SelectedLanguage but has no setter, so a binding can
    /// show it without writing back.
    /// </summary>
    public LanguageInfo SelectedLanguageView
    {
        get
        {
            return new LanguageInfo(CultureInfo.GetCultureInfo(Preferences.Get("Language", CultureInfo.CurrentCulture.TwoLetterISOLanguageName)));
        }

    }


}
