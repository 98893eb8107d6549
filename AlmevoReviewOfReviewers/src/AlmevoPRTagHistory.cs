/*
 * Stores one snapshot of a tag model's counts and its precision, recall and F1 scores, all set at
 * once through Init; unlike AlmevoPRTag it has no name or priming terms.
 */
using Newtonsoft.Json;

namespace Almevo.ReviewOfReviewers
{
    public class AlmevoPRTagHistory
    {
        public string AlmevoModelID { get; set; }
        public int DocumentCount { get; set; }
        public int ResponsiveCount { get; set; }
        public decimal Precision { get; set; }
        public decimal Recall { get; set; }
        public decimal f1 { get; set; }
        public void Init(string modelId, int docCount, int respCount, decimal precision, decimal recall, decimal f1Score)
        {
            this.AlmevoModelID = modelId;
            this.DocumentCount = docCount;
            this.ResponsiveCount = respCount;
            this.Precision = precision;
            this.Recall = recall;
            this.f1 = f1Score;
        }

    }
}
