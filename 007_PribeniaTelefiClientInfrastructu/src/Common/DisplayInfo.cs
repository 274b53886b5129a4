/*
 * Immutable description of one monitor as built by Displays: device name, pixel width and height,
 * a primary flag, and a Resolution string computed once as width x height, e.g. "1920x1080".
 */
namespace Pribenia.Telefi.Client.Infrastructure.Common
{
    public class DisplayInfo
    {
        public DisplayInfo(string deviceName, int screenWidth, int screenHeight, bool isPrimary)
        {
            DeviceName = deviceName;
            ScreenWidth = screenWidth;
            ScreenHeight = screenHeight;
            Resolution = $"{screenWidth}x{screenHeight}";
            IsPrimary = isPrimary;
        }

        public string DeviceName { get; private set; }

        public bool IsPrimary { get; private set; }

        public string Resolution { get; private set; }


        public int ScreenHeight { get; private set; }

        public int ScreenWidth { get; private set; }
    }
}
