using System;

namespace Galdelin.NewProofing.Models
{
    /// <summary>
    /// Tells listeners which ListAction happened to which AuthItem. Neither value is checked for
    /// null, so handlers must cope with a null Item.
    /// </summary>
    public class AuthServiceEventArgs
    {
        /// <summary>
        /// Creates a new <see cref="AuthServiceEventArgs"/>
        /// </summary>
        /// <param name="action">The list action performed on the item</param>
        /// <param name="item">The item</param>
        public AuthServiceEventArgs(ListAction action, AuthItem item)
        {
            Action = action;
            this.Item = item;
        }

        /// <summary>
        /// The action that was performed on the item.
        /// </summary>
        public ListAction Action { get; }

        /// <summary>
        /// The item itself.
        /// </summary>
        public AuthItem Item { get; }

        /// <summary>
        /// Possible actions that can be performed on an individual item.
        /// </summary>
        public enum ListAction
        {
            /// <summary>
            /// Item was added to the list
            /// </summary>
            Add,

            /// <summary>
            /// Item was deleted from the list
            /// </summary>
            Delete,

            /// <summary>
            /// Item in the list was updated.
            /// </summary>
            Update
        }
    }
}
