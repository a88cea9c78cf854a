/*
 * A list view cell that carries a bindable selected-background colour, defaulting to white, for
 * markup or other code to read.
 */
namespace Galdelin.NewProofing.Controls
{
    public class ListViewCellBackgroundColor : ViewCell
    {
        /// <summary>
        /// The colour is only stored here; this class does nothing with it when the cell is
        /// selected.
        /// </summary>
        public static readonly BindableProperty SelectedBackgroundColorProperty =
        BindableProperty.Create(nameof(SelectedBackgroundColor), typeof(Color),
        typeof(ListViewCellBackgroundColor), Colors.White);

        public Color SelectedBackgroundColor
        {
            get { return (Color)GetValue(SelectedBackgroundColorProperty); }
            set { SetValue(SelectedBackgroundColorProperty, value); }
        }
    }
}
