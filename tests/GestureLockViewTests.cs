/*
 * Checks the gesture lock wrapper in two ways: settings go to the native RENVETOGestureLockView
 * held in RealView, and drags simulated through Finger come back through OnLockVerifyEvent as a
 * digit string and a count.
 */
using System.Collections.Generic;
using Shared.IOS.TBL;
using Xunit;

namespace Shared.Tests
{
    public class GestureLockViewTests
    {
        [Fact]
        public void GestureLockView_HandsFrameColorsAndStatusToNativeView()
        {
            // Colors are written 0xAARRGGBB, so 0xFF3366CC reaches the native view as red 0x33,
            // green 0x66, blue 0xCC and alpha 0xFF.
            var lockView = new GestureLockView { X = 10, Y = 20, Width = 300, Height = 240, LockViewCorrectColor = 0xFF3366CC, LockViewErrorColor = 0x80FF0000 };
            var native = (RENVETOGestureLockView)lockView.RealView;
            Finger.AssertFrame(native.Frame, 10, 20, 300, 240);
            Finger.AssertColor(native.SelectedLineColor, 0x33, 0x66, 0xCC, 0xFF);
            Finger.AssertColor(native.ErrorLineColor, 0xFF, 0x00, 0x00, 0x80);
            // The flag is inverted: passing false turns the native error status on.
            lockView.showCorrectStatus(false);
            Assert.True(native.ShowErrorStatus);
            lockView.showCorrectStatus(true);
            Assert.False(native.ShowErrorStatus);
        }

        [Fact]
        public void GestureLockView_GestureReportsEachPointOnceAndStartsAnewOnNextTouch()
        {
            var lockView = new GestureLockView { Width = 300, Height = 300 };
            var gestures = new List<(string, int)>();
            lockView.OnLockVerifyEvent += (numbers, count) => gestures.Add((numbers, count));

            // Points are numbered 1 to 9 row by row, with centers near 50, 150 and 250. This path
            // therefore reads 1, 2, 3, 6, and the return to point 2 is dropped.
            Finger.Drag(lockView.RealView, (50, 50), (150, 50), (250, 50), (250, 150), (150, 50));
            Finger.Drag(lockView.RealView, (140, 160));

            Assert.Equal(new[] { ("1236", 4), ("5", 1) }, gestures);
        }

        [Fact]
        public void GestureLockView_TouchThatHitsNoPointCallsNothing()
        {
            var lockView = new GestureLockView { Width = 300, Height = 300 };
            int calls = 0;
            lockView.OnLockVerifyEvent += (numbers, count) => calls++;
            // Each touch is either 26 from the nearest center or lies between centers, so none of
            // them hits. By contrast, (140,160) above is about 14 from point 5 and counts.
            Finger.Drag(lockView.RealView, (76, 50), (100, 100), (150, 24));
            Assert.Equal(0, calls);
        }
    }
}
