/*
 * Wraps a string value with equality, hashing and implicit conversions to and from string, so it
 * can stand in for a plain string.
 */
using System;

namespace Galdelin.Domain.PII
{
    public class PiiString
    {
        private readonly string _string;

        public PiiString(string underlyingString)
        {
            // Construction rejects null, but the implicit conversion from a null string yields a
            // null reference instead.
            _string = underlyingString ?? throw new ArgumentNullException(nameof(underlyingString));
        }

        public override string ToString() => _string;

        public override int GetHashCode() => _string.GetHashCode();

        /// <summary>
        /// A plain string argument is wrapped and compared the same way, so a PiiString equals a
        /// string with identical characters.
        /// </summary>
        public override bool Equals(object obj) =>
            obj switch
            {
                PiiString other => AreEqual(this, other),
                string str => AreEqual(this, new PiiString(str)),
                _ => false
            };

        public static bool operator ==(PiiString a, PiiString b) => AreEqual(a, b);

        public static bool operator !=(PiiString a, PiiString b) => !AreEqual(a, b);

        /// <summary>
        /// A null wrapper converts to a null string rather than throwing.
        /// </summary>
        public static implicit operator string(PiiString piiString) => piiString?._string;

        public static implicit operator PiiString(string underlyingString) =>
            underlyingString != null ? new PiiString(underlyingString) : null;

        /// <summary>
        /// Two nulls are equal, and one null is unequal. Otherwise the wrapped strings are compared
        /// with string.Equals, which is ordinal and case-sensitive.
        /// </summary>
        private static bool AreEqual(PiiString a, PiiString b) => a switch
        {
            null when b is null => true,
            null => false,
            _ => b is null ? false : a._string.Equals(b._string)
        };
    }
}
