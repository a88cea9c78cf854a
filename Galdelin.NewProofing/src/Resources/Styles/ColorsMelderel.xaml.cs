using Microsoft.Maui.Controls;
namespace Galdelin.NewProofing.Resources.Styles;

public partial class ColorsMelderel : ResourceDictionary
{
	/// <summary>
	/// Loads the XAML keys. The Galdelin dictionary defines the same keys, so either one can supply
	/// the brand.
	/// </summary>
	public ColorsMelderel()
	{
		InitializeComponent();
	}
}
