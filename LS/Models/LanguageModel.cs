namespace LS.Models
{
    /// <summary>A helpdesk language (htbllanguages).</summary>
    public class LanguageModel
    {
        public string Name { get; set; }
        public bool Enabled { get; set; }
    }
}
