/*
 * Data holders for a consistency cluster: a cluster has a name, a key document and member
 * documents. Each document carries its distance, coding, review status and per-tag predictions,
 * and TagScoresString flattens those predictions into one line.
 */
using System.Collections.Generic;

namespace Almevo.ReviewOfReviewers
{
    public class NorviriaConsistencyCluster
    {
        public string ClusterName { get; set; }
        public NorviriaConsistencyDoc KeyDocument { get; set; }
        public List<NorviriaConsistencyDoc> Documents { get; set; }

        /// <summary>
        /// Init returns the cluster to the constructor's state, replacing the key document and list
        /// with new instances rather than clearing the existing ones.
        /// </summary>
        public void Init()
        {
            ClusterName = string.Empty;
            KeyDocument = new NorviriaConsistencyDoc();
            Documents = new List<NorviriaConsistencyDoc>();
        }

        public NorviriaConsistencyCluster()
        {
            ClusterName = string.Empty;
            KeyDocument = new NorviriaConsistencyDoc();
            Documents = new List<NorviriaConsistencyDoc>();
        }
    }

    public class NorviriaConsistencyDoc
    {
        public string DocumentID { get; set; }
        public double Distance { get; set; }
        public string ResponsiveCoding { get; set; }
        public string ReviewStatus { get; set; }
        public List<NorviriaTagPrediction> TagScores { get; set; }

        /// <summary>
        /// Defaults every string to empty and the tag list to an empty list, so TagScoresString
        /// works on a fresh instance.
        /// </summary>
        public NorviriaConsistencyDoc()
        {
            DocumentID = string.Empty;
            Distance = 0.0;
            ResponsiveCoding = string.Empty;
            ReviewStatus = string.Empty;
            TagScores = new List<NorviriaTagPrediction>();
        }

        /// <summary>
        /// Joins each prediction as name, colon, score to four decimals, then status, separated by
        /// "; ". E.g. A 0.5 "X" and B 0.123456 "Y" give "A: 0.5000 X; B: 0.1235 Y" under a
        /// dot-decimal culture; an empty list yields an empty string.
        /// </summary>
        public string TagScoresString()
        {
            string ret = string.Empty;
            foreach(NorviriaTagPrediction rtp in TagScores)
            {
                // ret can be empty only before the first entry, since every formatted entry
                // contains ": ".
                if (ret == string.Empty)
                {
                    ret = string.Format("{0}: {1} {2}", rtp.TagName, rtp.Score.ToString("N4"), rtp.Status);
                }
                else
                {
                    ret = string.Format("{0}; {1}: {2} {3}", ret, rtp.TagName, rtp.Score.ToString("N4"), rtp.Status);
                }
            }
            return ret;
        }
    }

    public class NorviriaTagPrediction
    {
        public string TagName { get; set; }
        public string TagID { get; set; }
        public int Responsive { get; set; }
        public double Score { get; set; }
        public string Status { get; set; }

        public NorviriaTagPrediction(string name, string tagID, int resp, double score, string status)
        {
            TagName = name;
            TagID = tagID;
            Responsive = resp;
            Score = score;
            Status = status;
        }

    }
}
