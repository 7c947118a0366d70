/*
 * Delegate for handlers told that a download finished, given the resulting file name.
 */
namespace Driven.Service
{
    public delegate void DownloadCompletedEventHandler(object sender, string fileName);
}
