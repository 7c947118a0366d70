/*
 * Declares an asynchronous version check that sends a request with an auth service and returns the
 * response.
 */
using System.Threading.Tasks;
using DashboardModels;
using Driven.Service;

namespace Driven.ApiClient
{
    public interface IVersion
    {
        Task<VersionCheckResponse> Check(IAuth authService, VersionCheckRequest versionCheckRequest);

    }
}
