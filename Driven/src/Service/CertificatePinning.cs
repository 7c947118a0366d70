using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using Driven.ApiClient;
using Driven.Models;
using FreshMvvm;
using Newtonsoft.Json;

namespace Driven.Service
{
    /// <summary>
    /// Public-key pins per host: base64 SHA-256 of the server's public key. A host without pins is
    /// not pinned, so the platform's normal certificate check decides alone (this is the case of
    /// the local server, which is reached over plain HTTP and never checked).
    /// </summary>
    public class CertificatePinning : ICertificatePinning
    {
        /// <summary>
        /// Pins every new instance starts with, by host name.
        /// </summary>
        public static Dictionary<string, List<string>> DefaultPins { get; } = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        private Dictionary<string, List<string>> knownPins = new Dictionary<string, List<string>>(DefaultPins, StringComparer.OrdinalIgnoreCase);

        public event EventHandler UpdatedKnownPins;

        public SemaphoreSlim CheckingCertificatesSemaphore { get; } = new SemaphoreSlim(1, 1);

        public bool HasUpdatedPublicKeys { get; private set; }

        public bool VerifySignature(byte[] signature, string subjectDn, string host)
        {
            if (!knownPins.TryGetValue(host ?? "", out List<string> pins) || pins.Count == 0)
            {
                return true;
            }

            string pin;
            using (SHA256 sha = SHA256.Create())
            {
                pin = Convert.ToBase64String(sha.ComputeHash(signature ?? new byte[0]));
            }

            bool match = pins.Contains(pin);
            if (!match)
            {
                Logger.Add($"Pinning check failed for {host} ({subjectDn})", LogLevel.Warning);
            }

            return match;
        }

        /// <summary>
        /// Fetches the current pins from the server ({BaseUrl}/certificate/pins, a JSON object of
        /// host to pins) through the unauthenticated fallback client, and replaces the known pins.
        /// </summary>
        public async Task CheckForUpdatedSignatures()
        {
            await CheckingCertificatesSemaphore.WaitAsync();
            try
            {
                var response = await FreshIOC.Container.Resolve<IHttpClient>().DoPostFallback(ApiConfiguration.BaseUrl + "/certificate/pins", "{}");
                if (!response.IsSuccessStatusCode)
                {
                    Logger.Add($"Pin update failed: {(int)response.StatusCode}", LogLevel.Warning);
                    return;
                }

                var pins = JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(await response.Content.ReadAsStringAsync());
                knownPins = new Dictionary<string, List<string>>(pins ?? new Dictionary<string, List<string>>(), StringComparer.OrdinalIgnoreCase);
                HasUpdatedPublicKeys = true;
                UpdatedKnownPins?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                Logger.AddException(ex, LogLevel.Warning);
            }
            finally
            {
                CheckingCertificatesSemaphore.Release();
            }
        }
    }
}
