/*
 * Key and label pair whose equality and hash use only Key, so entries with equal keys collapse in
 * sets.
 */
using System;

namespace Galdelin.Domain.Data.Filter
{
    public class KeyObject
    {
        public object Key { get; set; }
        public object Label { get; set; }

        public override bool Equals(object obj)
        {
            // A null Key never compares equal, not even to an object whose Key is also null.
            return Key?.Equals((obj as KeyObject)?.Key) ?? false;
        }

        public override int GetHashCode()
        {
            return Key?.GetHashCode() ?? 0;
        }
    }
}
