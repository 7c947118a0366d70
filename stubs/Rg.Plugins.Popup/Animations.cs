// Stand-in for the Rg.Plugins.Popup package: the popup animation settings named in XAML (nothing is drawn here).
using Rg.Plugins.Popup.Enums;

namespace Rg.Plugins.Popup.Enums
{
    public enum MoveAnimationOptions
    {
        Center,
        Left,
        Right,
        Top,
        Bottom
    }
}

namespace Rg.Plugins.Popup.Animations
{
    public interface IPopupAnimation
    {
        uint DurationIn { get; set; }

        uint DurationOut { get; set; }
    }

    public class MoveAnimation : IPopupAnimation
    {
        public uint DurationIn { get; set; } = 300;

        public uint DurationOut { get; set; } = 300;

        public MoveAnimationOptions PositionIn { get; set; } = MoveAnimationOptions.Bottom;

        public MoveAnimationOptions PositionOut { get; set; } = MoveAnimationOptions.Bottom;
    }
}
