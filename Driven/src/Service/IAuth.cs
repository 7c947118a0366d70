/*
 * Authentication service that exposes the current session and the latest auth response. It signs
 * in with stored or given credentials, refreshes, or signs in as a guest. Property changes are
 * raised through INotifyPropertyChanged, and ClearCredentialsAndSession drops both credentials and
 * session.
 */
using DashboardModels;
using Driven.Models;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Driven.Service
{
    public interface IAuth : INotifyPropertyChanged
    {
        Session Session { get; }

        AuthResponse AuthResponse { get; }

		bool HasLoginCredentials { get; }

        Task<AuthResponse> Do();
        Task<AuthResponse> Do(string email, string password);
        Task<AuthResponse> Refresh();
        Task<AuthResponse> Guest();
        void ClearCredentialsAndSession();
    }
}
