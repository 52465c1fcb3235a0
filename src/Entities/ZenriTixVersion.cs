/*
 * Holds one version record. VersionDate defaults to DateTime.MinValue until set.
 */
using System;

namespace Zenritix.Entities
{
    public class ZenriTixVersion
    {
        public int VersionId { get; set; }
        public string VersionNo { get; set; }
        public string VersionName { get; set; }
        public DateTime VersionDate { get; set; }
        /// <summary>
        /// VersionPoints is one string, not a list.
        /// </summary>
        public string VersionPoints { get; set; }
        public string VersionPath { get; set; }
        public int CreatedBy { get; set; }
    }
}
