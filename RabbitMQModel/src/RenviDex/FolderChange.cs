/*
 * Plain data holder for a folder change message: six settable properties with lower-case names and
 * no logic or validation.
 */
namespace RabbitMQModel.RenviDex
{
    public class FolderChange
    {
        public string requestType { get; set; }
        public int state { get; set; }
        public string fileName { get; set; }
        public string fileNameOnly { get; set; }
        public string contents { get; set; }
        public int eventType { get; set; }
    }
}
