/*
 * Verifies a guest by the SMS PIN together with a Guid.
 */
using System;

namespace DashboardModels.Registration
{
    public class GuestVerifySms
    {
        public string Pin
        {
            get;
            set;
        }

        public string Guid
        {
            get;
            set;
        }
    }
}
