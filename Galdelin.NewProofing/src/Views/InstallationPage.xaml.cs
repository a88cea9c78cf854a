/*
 * Binds the page to the injected view model and listens on the default weak-reference messenger
 * for two string tokens: "AddLottie" rebuilds one looping animation in LottieStack, and
 * "RemoveLottie" empties it.
 */
using CommunityToolkit.Mvvm.Messaging;
using Galdelin.NewProofing.ViewModels;

namespace Galdelin.NewProofing.Views;

public partial class InstallationPage : ContentPage
{
    private readonly InstallaitonsViewModel _viewModel;

    public InstallationPage(InstallaitonsViewModel viewModel)
    {
        // The instance is also kept in a field so the message handlers can read IsBusy.
        BindingContext = _viewModel = viewModel;

        InitializeComponent();

        WeakReferenceMessenger.Default.Register<InstallaitonsViewModel, string>(this, "AddLottie", (recipient, sender) =>
        {
            // Clearing first keeps at most one animation, even if "AddLottie" arrives twice.
            LottieStack.Clear();
            // IsBusy is copied once here, so later changes to it do not change this view's
            // visibility.
            var lottieview = new SkiaSharp.Extended.UI.Controls.SKLottieView
            {
                Source = new SkiaSharp.Extended.UI.Controls.SKFileLottieImageSource
                {
                    File = "animation_lnvq03em.json",
                },
                Margin = new Thickness(0, 0, 10, 0),
                HeightRequest = 70,
                WidthRequest = 70,
                RepeatCount = -1,
                IsVisible = _viewModel.IsBusy,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,

            };
            LottieStack.Add(lottieview);
        });
        WeakReferenceMessenger.Default.Register<InstallaitonsViewModel, string>(this, "RemoveLottie", (recipient, sender) =>
        {
            LottieStack.Clear();
        });
    }
}
