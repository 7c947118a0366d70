/*
 * Password reset: a Guid, the email and the new password.
 */
using System;

namespace DashboardModels.Profile
{
    public class PasswordResetRequest
    {
        public Guid Guid { get; set; }
        public string Email { get; set; }
        public string NewPassword { get; set; }
    }
}
