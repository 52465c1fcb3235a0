/*
 * Holds one contest's fee, spot and winner settings as plain properties.
 */
namespace Zenritix.Entities
{
    public class MegaQuizContest
    {
        public int Exam_MegaContestId { get; set; }
        public int MegaExamId { get; set; }
        public bool IsFree { get; set; }
        /// <summary>
        /// EntryFee, ZenritixFee and WinnerAmount are decimals, so money values keep exact cents.
        /// IsFree is independent of EntryFee here.
        /// </summary>
        public decimal EntryFee { get; set; }
        public decimal ZenritixFee { get; set; }
        public int SpotCount { get; set; }
        public int SpotMemberCount { get; set; }
        public int WinnerCount { get; set; }
        public decimal WinnerAmount { get; set; }
        public bool IsSingleContest { get; set; }
        public int TotalQuestion { get; set; }
        public int QuestionTimer { get; set; }
        /// <summary>
        /// Rules and RulesHTML are two separate strings; nothing keeps them in sync.
        /// </summary>
        public string Rules { get; set; }
        public string RulesHTML { get; set; }
    }
}
