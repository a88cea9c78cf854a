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
    }
}
