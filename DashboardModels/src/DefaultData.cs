namespace DashboardModels
{
    /// <summary>
    /// A default billing reference value for one level.
    /// </summary>
    public class DefaultData
    {
        public int Level { get; set; }
        public int Id { get; set; } // level id
        public string Text { get; set; } // typically unique code/access code
    }
}
