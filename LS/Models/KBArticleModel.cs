using System;

namespace LS.Models
{
    /// <summary>A knowledge-base article (htblknowledgebase): when and by which client it was added and last altered.</summary>
    public class KBArticleModel
    {
        public DateTime Added { get; set; }
        public DateTime Altered { get; set; }
        public int CreatedBy { get; set; }
        public int AlteredBy { get; set; }
    }
}
