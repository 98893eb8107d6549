/*
 * Holds one tag model's name, document and responsive counts, precision, recall, F1 score and
 * priming terms. The parameterless Init resets every field to empty or zero, and the other Init
 * stores the given values as they are. Nothing here calculates the scores or checks that they
 * agree with each other.
 */
using Newtonsoft.Json;

namespace Almevo.ReviewOfReviewers
{
    public class AlmevoPRTag
    {
        public string AlmevoModelID { get; set; }
        public string Name { get; set; }
        public int DocumentCount { get; set; }
        public int ResponsiveCount { get; set; }
        public decimal Precision { get; set; }
        public decimal Recall { get; set; }
        public decimal f1 { get; set; }
        public string PrimingTerms { get; set; }

        public void Init()
        {
            this.AlmevoModelID = string.Empty;
            this.Name = string.Empty;
            this.DocumentCount = 0;
            this.ResponsiveCount = 0;
            this.Precision = 0.0M;
            this.Recall = 0.0M;
            this.f1 = 0.0M;
            this.PrimingTerms = string.Empty;
        }
        public void Init( string modelId, string name, int docCount, int respCount, decimal precision, decimal recall, decimal f1Score, string primingTerms)
        {
            this.AlmevoModelID = modelId;
            this.Name = name;
            this.DocumentCount = docCount;
            this.ResponsiveCount = respCount;
            this.Precision = precision;
            this.Recall = recall;
            this.f1 = f1Score;
            this.PrimingTerms = primingTerms;
        }


    }

}
