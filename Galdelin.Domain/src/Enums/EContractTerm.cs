/*
 * Lists the contract lengths. Each member carries its display text in a Description attribute.
 */
using System.ComponentModel;

namespace Galdelin.Domain.Enums
{
    public enum EContractTerm
    {
        /// <summary>
        /// An underscore cannot appear in the display text, so the Description holds, for example,
        /// "1 Year".
        /// </summary>
        [Description("1 Year")]
        One_Year,
        [Description("2 Years")]
        Two_Years,
        [Description("3 Years")]
        Three_Years,
        [Description("5 Years")]
        Five_Years
    }
}
