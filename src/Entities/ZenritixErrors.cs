/*
 * Holds one error record whose exception details are stored as separate strings.
 */
using System;

namespace Zenritix.Entities
{
    public class ZenritixErrors
    {
        public int ErrorId { get; set; }
        public string FormName { get; set; }
        public string FunctionName { get; set; }
        public string FilePath { get; set; }
        /// <summary>
        /// Defaults to DateTime.MinValue and IsSent to false until they are set.
        /// </summary>
        public DateTime ErrorDate { get; set; }
        public bool IsSent { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorSource { get; set; }
        public string ErrorStack { get; set; }
        public string ErrorInnerEx { get; set; }
        public string ErrorData { get; set; }
    }
}
