/*
 * Delegate for handlers told that a download failed; it passes only the sender and no error
 * details.
 */
namespace Driven.Service {
    public delegate void DownloadFailedEventHandler(object sender);
}
