using System.Collections.Generic;

namespace DashboardModels
{
    /// <summary>
    /// Values are implicit from 0, so inserting a member shifts every one after it.
    /// </summary>
    public enum BillingReferenceType
    {
        ClientAccount,
        ClientPin,
        EmailTo,
        ClientCRef,
        FreeFormat,
        Mask,
        Mskpaxref,
        List,
        ListSearch,
        // Names the app uses: a short list picked from, and a long list searched.
        List1 = List,
        List2 = ListSearch,
    }
}
