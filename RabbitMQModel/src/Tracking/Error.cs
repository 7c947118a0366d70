/*
 * Holds one error message, which must be given to the constructor.
 */
namespace RabbitMQModel.Tracking
{
    public class Error
    {
        /// <summary>
        /// A public field, so the message can still be replaced after construction.
        /// </summary>
        public string Message;

        public Error(string message)
        {
            this.Message = message;
        }
    }
}
