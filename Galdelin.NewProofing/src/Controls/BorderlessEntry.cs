using Microsoft.Maui.Controls;

namespace Galdelin.NewProofing.Controls
{
    /// <summary>
    /// Adds no members. The separate type lets implicit styles target it apart from Entry.
    /// </summary>
    public class BorderlessEntry : Entry
    {
        public BorderlessEntry()
        {
            
        }

        /// <summary>
        /// Wraps this entry in the app's rounded border (see <see cref="NewProofing.Helpers.ServiceHelper.AddBorder"/>).
        /// </summary>
        public Border AddBorder() => NewProofing.Helpers.ServiceHelper.AddBorder(this);
    }
}
