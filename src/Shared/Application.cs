using System;

#if __IOS__
namespace Shared
{
    /// <summary>
    /// The running app: its screen and its main thread.
    /// </summary>
    public static class Application
    {
        public static int CurrentWidth
        {
            get { return (int)UIKit.UIScreen.MainScreen.Bounds.Width; }
        }

        public static int CurrentHeight
        {
            get { return (int)UIKit.UIScreen.MainScreen.Bounds.Height; }
        }

        /// <summary>
        /// Runs the action on the main thread; the stand-in host has no run loop, so that is the caller's.
        /// </summary>
        public static void RunOnMainThread(Action action)
        {
            action?.Invoke();
        }
    }
}
#endif
