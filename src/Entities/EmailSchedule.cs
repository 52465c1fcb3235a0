/*
 * Holds one scheduled email as plain properties. ScheduleDate is a DateTime value, so unset it is
 * DateTime.MinValue.
 */
using System;

namespace Zenritix.Entities
{
    public class EmailSchedule
    {
        public int EmailScheduleID { get; set; }
        public DateTime ScheduleDate { get; set; }
        public string EmailId { get; set; }
        public string EmailSubject { get; set; }
        public string EmailMessage { get; set; }
        public string EmailFile { get; set; }
        /// <summary>
        /// EmailStatus, EmailType and EmailSendBy are free strings; nothing here limits their
        /// values.
        /// </summary>
        public string EmailStatus { get; set; }
        public string EmailType { get; set; }
        public string EmailSendBy { get; set; }
        public int CreatedBy { get; set; }
    }
}
