/*
 * Platform abstraction that places the given string on the device clipboard.
 */
namespace Driven.Platform {
    public interface IClipboard {
        void SetClipboard(string text);
    }
}
