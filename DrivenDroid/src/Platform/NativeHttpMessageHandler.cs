using System;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Driven.Models;
using Driven.Platform;
using Driven.Service;

namespace Driven.Droid.Platform
{
    /// <summary>
    /// HTTP handler whose server-certificate check also asks the pinning service about the
    /// server's public key, and reports each verdict through PinningCheckResult. Plain http has no
    /// certificate, so no check runs and nothing is reported; HttpClientWrapper then lets requests
    /// through.
    /// </summary>
    public class NativeHttpMessageHandler : INativeHttpMessageHandler
    {
        public event EventHandler<bool> PinningCheckResult;

        public HttpMessageHandler Get(ICertificatePinning certificatePinning)
        {
            return new HttpClientHandler
            {
                ServerCertificateCustomValidationCallback = (request, certificate, chain, errors) =>
                {
                    bool trusted = errors == SslPolicyErrors.None && Verify(certificatePinning, certificate, request.RequestUri.Host);
                    PinningCheckResult?.Invoke(this, trusted);
                    return trusted;
                }
            };
        }

        private static bool Verify(ICertificatePinning certificatePinning, X509Certificate2 certificate, string host)
        {
            // Waits while the pins are being refreshed.
            certificatePinning.CheckingCertificatesSemaphore.Wait();
            try
            {
                return certificatePinning.VerifySignature(SubjectPublicKeyInfo(certificate.RawData), certificate.Subject, host);
            }
            catch (Exception ex)
            {
                Logger.AddException(ex, LogLevel.Error);
                return false;
            }
            finally
            {
                certificatePinning.CheckingCertificatesSemaphore.Release();
            }
        }

        /// <summary>
        /// The DER of the certificate's SubjectPublicKeyInfo, the bytes Android's
        /// PublicKey.GetEncoded() gives: the seventh field of the TBSCertificate, counting the
        /// optional version.
        /// </summary>
        private static byte[] SubjectPublicKeyInfo(byte[] der)
        {
            int position = 0;
            ReadHeader(der, ref position);
            ReadHeader(der, ref position);
            if (der[position] == 0xA0)
            {
                Skip(der, ref position);
            }
            // serial number, signature algorithm, issuer, validity, subject
            for (int i = 0; i < 5; i++)
            {
                Skip(der, ref position);
            }
            int start = position;
            Skip(der, ref position);
            byte[] result = new byte[position - start];
            Array.Copy(der, start, result, 0, result.Length);
            return result;
        }

        /// <summary>
        /// Moves past a tag and its length, returning the length of the content.
        /// </summary>
        private static int ReadHeader(byte[] der, ref int position)
        {
            position++;
            int length = der[position++];
            if (length >= 0x80)
            {
                int count = length & 0x7F;
                length = 0;
                while (count-- > 0)
                {
                    length = (length << 8) | der[position++];
                }
            }
            return length;
        }

        private static void Skip(byte[] der, ref int position)
        {
            int length = ReadHeader(der, ref position);
            position += length;
        }
    }
}
