using Microsoft.Maui.Controls;
namespace Galdelin.NewProofing.Resources.Styles;

public partial class ColorsGaldelin : ResourceDictionary
{
	/// <summary>
	/// Loads the XAML keys. The Melderel dictionary defines the same keys, so either one can supply
	/// the brand.
	/// </summary>
	public ColorsGaldelin()
	{
		InitializeComponent();
	}
}
