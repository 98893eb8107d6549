/*
 * Holds document records for review results and prediction scores. ReviewedDoc and PredictedDoc
 * each carry one document, and ReviewedDocuments and PredictedDocuments each wrap a list that
 * grows through AddDocument. The outer AlmevoDocuments class has an empty constructor and only
 * encloses the four nested types, so callers name them as AlmevoDocuments.ReviewedDoc and so on.
 * No member computes anything: values are stored as passed in, apart from the defaults the shorter
 * ReviewedDoc constructor fills in.
 */
using System.Collections.Generic;

namespace Almevo.ReviewOfReviewers
{
    public class AlmevoDocuments
    {
        public AlmevoDocuments()
        {

        }

        /// <summary>
        /// One reviewed document with its status codes and issue lists. The lists and the
        /// dictionary are stored by reference, so later changes the caller makes to a passed
        /// collection show through this record.
        /// </summary>
        public class ReviewedDoc
        {
            public int ArtifactID { get; set; }
            public string ControlNumber { get; set; }
            public int AlmevoStatus { get; set; }
            public int AlmevoReviewStatus { get; set; }
            public int AlmevoResponsiveStatus { get; set; }
            public List<string> ResponsiveIssues { get; set; }
            public string PredictedKeyissue { get; set; }
            public decimal PredictedScore { get; set; }
            public List<string> PredictedResponsiveIssues { get; set; }
            public Dictionary<string, decimal> PredictedIssuePredictions { get; set; }

            //Document has prediction scores
            public ReviewedDoc(int documentID, string controlNumber, int almevoStatus, int almevoReviewStatus, int almevoResponsiveStatus, 
                List<string> almevoIssues, string predictedKeyissue,decimal predictedScore, List<string> predictedResponsiveIssues, 
                Dictionary<string,decimal> predictedIssuePredictions)
            {
                this.ArtifactID = documentID;
                this.ControlNumber = controlNumber;
                this.AlmevoStatus = almevoStatus;
                this.AlmevoReviewStatus = almevoReviewStatus;
                this.AlmevoResponsiveStatus = almevoResponsiveStatus;
                this.ResponsiveIssues = almevoIssues;
                this.PredictedKeyissue = predictedKeyissue;
                this.PredictedScore = predictedScore;
                this.PredictedResponsiveIssues = predictedResponsiveIssues;
                this.PredictedIssuePredictions = predictedIssuePredictions;

            }

            //Document does not have prediction scores
            public ReviewedDoc(int documentID, string controlNumber, int almevoStatus, int almevoReviewStatus, int almevoResponsiveStatus,
                List<string> almevoIssues)
            {
                this.ArtifactID = documentID;
                this.ControlNumber = controlNumber;
                this.AlmevoStatus = almevoStatus;
                this.AlmevoReviewStatus = almevoReviewStatus;
                this.AlmevoResponsiveStatus = almevoResponsiveStatus;
                this.ResponsiveIssues = almevoIssues;
                // Prediction fields get an empty string, zero and empty collections rather than
                // null, so code reading them can iterate or compare without null checks.
                // ResponsiveIssues is still whatever the caller passed, null included.
                this.PredictedKeyissue = "";
                this.PredictedScore = 0.0M;
                this.PredictedResponsiveIssues = new List<string>();
                this.PredictedIssuePredictions = new Dictionary<string, decimal>();
            }
        }

        /// <summary>
        /// Collects ReviewedDoc records in insertion order. Neither AddDocument overload looks at
        /// ArtifactID, so adding the same document twice yields two entries.
        /// </summary>
        public class ReviewedDocuments
        {
            public List<ReviewedDoc> docList { get; set; }
            public ReviewedDocuments()
            {
                this.docList = new List<ReviewedDoc>();
            }
            public void AddDocument(int documentID, string controlNumber, int almevoStatus, int almevoReviewStatus, int almevoResponsiveStatus,
                List<string> almevoIssues, string predictedKeyissue, decimal predictedScore, List<string> predictedResponsiveIssues,
                Dictionary<string, decimal> predictedIssuePredictions)
            {
                this.docList.Add(new ReviewedDoc(documentID, controlNumber, almevoStatus, almevoReviewStatus, almevoResponsiveStatus,
                                almevoIssues, predictedKeyissue, predictedScore, predictedResponsiveIssues, predictedIssuePredictions));
            }

            //Document does not have prediction scores
            public void AddDocument(int documentID, string controlNumber, int almevoStatus, int almevoReviewStatus, int almevoResponsiveStatus,
                List<string> almevoIssues)
            {
                this.docList.Add(new ReviewedDoc(documentID, controlNumber, almevoStatus, almevoReviewStatus, almevoResponsiveStatus, 
                    almevoIssues));
            }

        }

        /// <summary>
        /// One document's prediction values keyed by string, with the dictionary kept by reference
        /// rather than copied.
        /// </summary>
        public class PredictedDoc
        {
            public int ArtifactID { get; set; }
            public string ControlNumber { get; set; }
            public Dictionary<string, decimal> PredictedValues { get; set; }
            public PredictedDoc(int documentID, string controlNumber, Dictionary<string,decimal> predValues )
            {
                this.ArtifactID = documentID;
                this.ControlNumber = controlNumber;
                this.PredictedValues = predValues;
            }
        }

        /// <summary>
        /// Same list-wrapper pattern as ReviewedDocuments, applied to PredictedDoc records: order
        /// is insertion order and duplicates are kept.
        /// </summary>
        public class PredictedDocuments
        {
            public List<PredictedDoc> docList { get; set; }
            public PredictedDocuments()
            {
                this.docList = new List<PredictedDoc>();
            }
            public void AddDocument(int documentID, string controlNumber, Dictionary<string,decimal> predictedIssuePredictions)
            {
                this.docList.Add(new PredictedDoc(documentID, controlNumber, predictedIssuePredictions));
            }

        }


    }
}
