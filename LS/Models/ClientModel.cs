namespace LS.Models
{
    /// <summary>A helpdesk client (htblusers).</summary>
    public class ClientModel
    {
        public string Name { get; set; }
    }
}
