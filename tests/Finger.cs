/*
 * Plays a one-finger gesture on a view by calling its touch overrides directly, and checks the
 * colours and frames that the UIKit views keep. Points are given in the touched view's own
 * coordinates, because UITouch returns its stored location whatever view is asked.
 */
using CoreGraphics;
using Foundation;
using UIKit;
using Xunit;

namespace Shared.Tests
{
    /// <summary>
    /// Touches a view as a person would, and reads back what the native views keep.
    /// </summary>
    static class Finger
    {
        public static void Drag(UIView view, params (int X, int Y)[] points) => Touch(view, false, points);

        public static void DragAndCancel(UIView view, params (int X, int Y)[] points) => Touch(view, true, points);

        /// <summary>
        /// Began goes to the first point, Moved to each later one, and Ended or Cancelled to the
        /// last. A single point gives Began then Ended at that point, and an empty array fails on
        /// points[0].
        /// </summary>
        static void Touch(UIView view, bool cancel, (int X, int Y)[] points)
        {
            NSSet At((int X, int Y) point) => new NSSet(new UITouch(new CGPoint(point.X, point.Y)));
            view.TouchesBegan(At(points[0]), new UIEvent());
            for (int i = 1; i < points.Length; i++)
            {
                view.TouchesMoved(At(points[i]), new UIEvent());
            }
            if (cancel)
            {
                view.TouchesCancelled(At(points[^1]), new UIEvent());
            }
            else
            {
                view.TouchesEnded(At(points[^1]), new UIEvent());
            }
        }

        public static void AssertColor(UIColor color, int red, int green, int blue, int alpha)
        {
            color.GetRGBA(out var r, out var g, out var b, out var a);
            // Components are scaled back to 0–255 and rounded, so FromRGBA with 128 stores 128/255
            // and reads back as 128.
            Assert.Equal((red, green, blue, alpha), ((int)nfloat.Round(r * 255), (int)nfloat.Round(g * 255), (int)nfloat.Round(b * 255), (int)nfloat.Round(a * 255)));
        }

        public static void AssertFrame(CGRect frame, int x, int y, int width, int height)
        {
            // Frame values are truncated to int, so a width of 10.9 compares as 10.
            Assert.Equal((x, y, width, height), ((int)frame.X, (int)frame.Y, (int)frame.Width, (int)frame.Height));
        }
    }
}
