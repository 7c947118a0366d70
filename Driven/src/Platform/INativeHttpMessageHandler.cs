/*
 * Supplies a platform HttpMessageHandler built around a certificate pinning service, and reports
 * the outcome of each pinning check through a boolean event.
 */
using System.Net.Http;
using Driven.Service;

namespace Driven.Platform
{
    public interface INativeHttpMessageHandler
    {
        event System.EventHandler<bool> PinningCheckResult;

        HttpMessageHandler Get(ICertificatePinning certificatePinning);
    }
}
