/*
 * Describes one stored device picture by id, file name and URL, with audit fields.
 */
using System;
namespace Galdelin.NewProofing.Models
{
    public class DevicePicturesModel
    {
        public int Id { get; set; }
        public string FileName { get; set; }
        public string Url { get; set; }
        public string UniqueId { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// Non-nullable, so it defaults to DateTime.MinValue when never set.
        /// </summary>
        public DateTime Created { get; set; }
        public object UpdatedBy { get; set; }
        public object LastUpdated { get; set; }
        public object DeletedBy { get; set; }
        public object Deleted { get; set; }
        public bool IsDeleted { get; set; }
    }
}
