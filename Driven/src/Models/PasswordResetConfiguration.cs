namespace Driven.Models
{
    /// <summary>
    /// Data of a password reset link: the reset request's guid.
    /// </summary>
    public class PasswordResetConfiguration
    {
        public System.Guid Guid { get; set; }
    }
}
