/*
 * Reports the height of the platform status bar as an integer.
 */
namespace Driven.Platform {
    public interface IStatusBar {
        int GetHeight();
    }
}
