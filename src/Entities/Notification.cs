using System;

namespace Zenritix.Entities
{
    /// <summary>
    /// Holds one notification record as plain properties with no sending logic.
    /// </summary>
    public class Notification
    {
        public int NotificationId { get; set; }
        public int UserId { get; set; }
        public string AppHeading { get; set; }
        public string Title { get; set; }
        public string Remarks { get; set; }
        public string AppIconPath { get; set; }
        public string ImagePath { get; set; }
        public string NotificationType { get; set; }
        /// <summary>
        /// IsSent is a bool defaulting to false, and SendDate defaults to DateTime.MinValue until
        /// set.
        /// </summary>
        public bool IsSent { get; set; }
        public DateTime SendDate { get; set; }
        public string KeyParameter { get; set; }
        /// <summary>
        /// Also present on MegaQuiz, with the same name.
        /// </summary>
        public bool IsEveryDay { get; set; }
    }
}
