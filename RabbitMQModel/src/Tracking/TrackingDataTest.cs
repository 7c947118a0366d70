/*
 * Holds a single Fullname property and nothing else.
 */
namespace RabbitMQModel.Tracking
{
    public class TrackingDataTest
    {
        public string Fullname { get; set; }
    }
}
