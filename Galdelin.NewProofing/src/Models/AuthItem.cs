using System;
using Microsoft.Datasync.Client;

namespace Galdelin.NewProofing.Models
{
    public class AuthItem : DatasyncClientData, IEquatable<AuthItem>
    {
        public string Title { get; set; }

        public bool IsComplete { get; set; }

        /// <summary>
        /// Checks if an item equals another item.
        /// </summary>
        /// <param name="other">Item to check against.</param>
        /// <returns>True if <c>other</c> is not null and both <c>Title</c> and <c>IsComplete</c> are equal.</returns>
        public bool Equals(AuthItem other)
        {
            // The Id and other sync fields inherited from DatasyncClientData are not compared. Two
            // records with the same title and completion state count as equal.
            return other != null && other.Title == Title && other.IsComplete == IsComplete;
        }
    }
}
