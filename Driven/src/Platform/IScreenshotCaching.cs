/*
 * Platform switch that turns screenshot caching off and back on.
 */
namespace Driven.Platform {
    public interface IScreenshotCaching {
        void Disable();
        void Enable();

    }
}
