/*
 * Keeps the app's login state: the stored credentials, the last AuthResponse and a Session decoded
 * from that response's token. Do() either repeats the stored email/password login or asks for a
 * guest session. Both paths call the injected Token client, passing this instance, and read the
 * token's "data" claim into Session. Refresh writes into the existing AuthResponse, so it expects
 * a login or guest call to have set it first. ClearCredentialsAndSession resets all three pieces
 * of state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Driven.ApiClient;
using Driven.Models;
using DashboardModels;
using Driven.Service;
using Essentials = Xamarin.Essentials;
using FreshMvvm;
using JWT.Algorithms;
using JWT.Builder;
using Newtonsoft.Json;
using Plugin.DeviceInfo;

namespace Driven.Service
{
    public class Auth : IAuth, INotifyPropertyChanged
    {
	    /// <summary>
	    /// Do and Guest assign this field directly, so decoding a token raises no PropertyChanged.
	    /// Only the Session setter, as used by ClearCredentialsAndSession, notifies listeners.
	    /// </summary>
	    private Session session;
        public Session Session { 
            get => session;
            set { 
                session = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// True from Do(email, password) until the server refuses that login or the credentials are
        /// cleared.
        /// </summary>
        public bool HasLoginCredentials => authRequest != null;
        public AuthResponse AuthResponse { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        

        private AuthRequest authRequest;
        private Token authClient;
        public Auth(Token client)
        {
            this.authClient = client;
        }

        /// <summary>
        /// A refused login clears authRequest, so the next call here falls back to a guest session.
        /// </summary>
        public async Task<AuthResponse> Do()
        {
            if(authRequest != null)
            {
                return await Do(authRequest);
            }
            else
            {
                return await Guest();
            }
        }
        public async Task<AuthResponse> Do(string email, string password)
        {
            // The request is kept so that a later Do() can sign in again, unless it is refused. Any
            // platform other than Android is reported as iOS.
            authRequest = new AuthRequest
            {
                Email = email,
                Password = password,
                Device = CrossDeviceInfo.Current.Platform == Plugin.DeviceInfo.Abstractions.Platform.Android ? DashboardModels.DeviceType.Android : DashboardModels.DeviceType.iOS
            };
            return await Do(authRequest);
        }

        public async Task<AuthResponse> Do(AuthRequest authRequest)
        {
            Logger.Add("Getting authenticated session", LogLevel.Debug);
            AuthResponse response = null;
            try
            {
                // Exceptions are logged, not rethrown, and null is returned. Only a successful
                // login replaces AuthResponse, so a refused one keeps the session in use.
                response = await authClient.Auth(authRequest, this);
            }
            catch (Exception ex)
            {
                Logger.AddException(ex, LogLevel.Error);
            }

            if (response != null && response.Success)
            {
                AuthResponse = response;
                // The "data" claim is cast to string and parsed as JSON into Session, so the token
                // must carry the session as a JSON string.
                var decoded = new JwtBuilder()
                    .WithAlgorithm(new HMACSHA256Algorithm()) // symmetric
                    .Decode<IDictionary<string, object>>(AuthResponse.Auth);
                session = JsonConvert.DeserializeObject<Session>((string)decoded["data"]);

                Logger.Add($"Getting authenticated session: {AuthResponse.Success}", LogLevel.Debug);

                // Not awaited: Do returns without waiting for the device update. The continuation
                // runs only when that task faults, and it logs the exception.
                Task.Run(async () =>
                {
                    return await FreshIOC.Container.Resolve<IProfile>().UpdateDeviceDetails();
                }).ContinueWith((e) => { Logger.AddException(e.Exception, LogLevel.Error); }, TaskContinuationOptions.OnlyOnFaulted);
            }
            else if (response != null)
            {
                // A refused reply drops the stored credentials. A null reply, from an exception or
                // no result, keeps them so a later Do() can try them again.
                this.authRequest = null;
            }
            
            return response;
        }


        /// <summary>
        /// Any non-null reply is stored and decoded, whether or not Success is set. If the call
        /// throws, AuthResponse keeps its earlier value, which is then decoded and returned again.
        /// </summary>
        public async Task<AuthResponse> Guest()
        {
            Logger.Add("Getting guest session", LogLevel.Debug);
            try
            {
                AuthResponse = await authClient.Guest(this);
            }
            catch (Exception e)
            {
                Logger.AddException(e, LogLevel.Error);
            }
            
            if (AuthResponse != null)
            {
                var decoded = new JwtBuilder()
                    .WithAlgorithm(new HMACSHA256Algorithm()) // symmetric
                    .Decode<IDictionary<string, object>>(AuthResponse.Auth);
                session = JsonConvert.DeserializeObject<Session>((string)decoded["data"]);

                Logger.Add($"Getting guest session: {AuthResponse.Success}", LogLevel.Debug);
                return AuthResponse;
            }
            
            // Reached only when this call failed and no earlier response was stored either.
            Logger.Add($"Getting guest session: was null", LogLevel.Error);
            return AuthResponse;
        }


        public void ClearCredentialsAndSession()
        {
            authRequest = null;
            AuthResponse = null;
            // Set through the property so PropertyChanged listeners see the session end.
            Session = null;
        }


        /// <summary>
        /// On success, only the Refresh value of the current AuthResponse is replaced. On failure,
        /// AuthResponse is returned unchanged.
        /// </summary>
        public async Task<AuthResponse> Refresh()
        {
            Logger.Add("Getting new refresh token", LogLevel.Debug);
            AuthResponse refreshResponse = null;
            try
            {
                refreshResponse = await authClient.Refresh(this);
            }
            catch (Exception ex)
            {
                Logger.AddException(ex, LogLevel.Error);
            }

            if (refreshResponse != null && refreshResponse.Success)
            {
                AuthResponse.Refresh = refreshResponse.Refresh;
            }
            return AuthResponse;
        }
    }
}
