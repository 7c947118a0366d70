/*
 * Certificate pinning contract: it verifies a signature against a subject and host, checks for
 * updated signatures, and raises an event when the known pins change. It exposes a semaphore for
 * coordinating certificate checks.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Driven.Service
{
    public interface ICertificatePinning
    {
        event EventHandler UpdatedKnownPins;

        SemaphoreSlim CheckingCertificatesSemaphore { get; }
        bool HasUpdatedPublicKeys { get; }

        bool VerifySignature(byte[] signature, string subjectDn, string host);
        Task CheckForUpdatedSignatures();
    }
}
