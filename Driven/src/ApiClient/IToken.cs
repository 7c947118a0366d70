/*
 * Contract for getting an AuthResponse by login, refresh or guest session.
 */
using DashboardModels;
using Driven.Service;
using System.Threading.Tasks;

namespace Driven.ApiClient
{
    public interface IToken
    {
        Task<AuthResponse> Auth(AuthRequest authRequest, IAuth authService);

        Task<AuthResponse> Refresh(IAuth authService);

        Task<AuthResponse> Guest(IAuth authService);
    }
}
