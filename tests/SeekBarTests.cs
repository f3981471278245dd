/*
 * Checks the three seek bar wrappers against their native views. Progress set on a wrapper is
 * clamped, and other settings pass to the native bar in RealView. Drags simulated through Finger
 * become progress values, reported by the start, changed and stop events. The arc bar maps an
 * angle, the curtain bar maps a horizontal position between side paddings, and the roll bar maps a
 * vertical position below a top padding.
 */
using System;
using System.Collections.Generic;
using Shared.IOS.TBL;
using Xunit;

namespace Shared.Tests
{
    public class SeekBarTests
    {
        [Theory]
        [InlineData(typeof(ArcScaleSeekBar))]
        [InlineData(typeof(CurtainSeekBar))]
        [InlineData(typeof(CurtainRollSeekBar))]
        public void SeekBar_KeepsProgressInRangeAndHandsSettingsToNativeBar(Type wrapper)
        {
            dynamic bar = Activator.CreateInstance(wrapper);
            bar.MinValue = 10;
            bar.MaxValue = 30;
            // Progress is clamped into [MinValue, MaxValue], so 50 becomes 30, 5 becomes 10, and
            // 20 is kept.
            bar.Progress = 50;
            Assert.Equal(30, bar.Progress);
            bar.Progress = 5;
            Assert.Equal(10, bar.Progress);
            bar.Progress = 20;
            Assert.Equal(20, bar.Progress);

            bar.X = 5;
            bar.Y = 6;
            bar.Width = 200;
            bar.Height = 100;
            bar.ProgressTextColor = 0xFF3366CCu;
            bar.ProgressBarUnitSring = "%";
            bar.ProgressTextSize = 14;
            bar.IsOffline = true;
            bar.IsClickable = false;
            bar.IsProgressTextShow = false;
            // The uint color arrives at the native bar split as red 0x33, green 0x66, blue 0xCC
            // and alpha 0xFF.
            RENVETOSeekBar native = bar.RealView;
            Finger.AssertFrame(native.Frame, 5, 6, 200, 100);
            Finger.AssertColor(native.MProgressTextColor, 0x33, 0x66, 0xCC, 0xFF);
            Assert.Equal(("%", 14, true, false, false), (native.MProgressBarUnitSring, native.MProgressTextSize, native.MOffline, native.IsClickable, native.IsProgressTextShow));
        }

        [Fact]
        public void ArcSeekBar_HandsProgressBarColorsOnAsARGB()
        {
            var bar = new ArcScaleSeekBar();
            // Both colors are read as ARGB, so the 0x80 alpha of the end color survives.
            bar.SetProgressBarColors(0xFF3366CC, 0x80102030);
            var native = (RENVETOArcScaleSeekBar)bar.RealView;
            Finger.AssertColor(native.MProgressBarStartColor, 0x33, 0x66, 0xCC, 0xFF);
            Finger.AssertColor(native.MProgressBarEndColor, 0x10, 0x20, 0x30, 0x80);
        }

        [Theory]
        [InlineData(typeof(CurtainSeekBar))]
        [InlineData(typeof(CurtainRollSeekBar))]
        public void CurtainSeekBars_HandPaddingsToNativeBar(Type wrapper)
        {
            dynamic bar = Activator.CreateInstance(wrapper);
            // Left-right padding lands in MCurtainPadding, and top padding lands in
            // MCurtainPaddingTop.
            bar.CurtainPaddingLeftRight = 10;
            bar.CurtainPaddingTop = 40;
            HDLOACCurtainSeekBar native = bar.RealView;
            Assert.Equal((10, 40), (native.MCurtainPadding, native.MCurtainPaddingTop));
        }

        [Fact]
        public void ArcSeekBar_DragFromTopToRightFiresStartChangesAndStop()
        {
            var bar = new ArcScaleSeekBar { Width = 200, Height = 200 };
            var events = new List<string>();
            bar.OnStartTrackingTouchEvent += (sender, started) => events.Add($"start {started}");
            bar.OnProgressChangedEvent += (sender, progress) => events.Add($"changed {progress}");
            bar.OnStopTrackingTouchEvent += (sender, progress) => events.Add($"stop {progress}");

            // The values fit a 270-degree sweep that begins at the lower left. The top is 135 of
            // 270 degrees, giving 50, and the right edge is 225, about 83.3, kept as 83. The first
            // touch raises start with true before its change.
            Finger.Drag(bar.RealView, (100, 0), (200, 100));

            Assert.Equal(new[] { "start True", "changed 50", "changed 83", "stop 83" }, events);
            Assert.Equal(83, bar.Progress);
        }

        [Fact]
        public void ArcSeekBar_PointInBottomGapTakesNearerEnd()
        {
            var bar = new ArcScaleSeekBar { Width = 200, Height = 200 };
            // Points in the bottom gap take the nearer end: right of center gives 100, and left of
            // center gives 0.
            Finger.Drag(bar.RealView, (150, 200));
            Assert.Equal(100, bar.Progress);
            Finger.Drag(bar.RealView, (50, 200));
            Assert.Equal(0, bar.Progress);
        }

        [Fact]
        public void CurtainSeekBar_MapsAcrossBetweenPaddings()
        {
            var bar = new CurtainSeekBar { Width = 220, Height = 50, CurtainPaddingLeftRight = 10 };
            var changes = new List<int>();
            bar.OnProgressChangedEvent += (sender, progress) => changes.Add(progress);
            // The track runs from x 10 to 210, so it is 200 wide. x 110 gives (110-10)/200 = 50, x
            // 215 clamps to 100, and x 10 gives 0.
            Finger.Drag(bar.RealView, (110, 20), (215, 20), (10, 20));
            Assert.Equal(new[] { 50, 100, 0 }, changes);
        }

        [Fact]
        public void CurtainRollSeekBar_MapsDownFromTopPaddingAndCancelStops()
        {
            var bar = new CurtainRollSeekBar { Width = 50, Height = 200, CurtainPaddingTop = 40 };
            var changes = new List<int>();
            int? stopped = null;
            bar.OnProgressChangedEvent += (sender, progress) => changes.Add(progress);
            bar.OnStopTrackingTouchEvent += (sender, progress) => stopped = progress;
            // The track runs down from y 40 over 160 points. y 120 gives 50 and y 10 clamps to 0.
            // y 40 also gives 0, so it raises no change. The cancel still raises stop with the
            // last value.
            Finger.DragAndCancel(bar.RealView, (20, 120), (20, 10), (20, 40));
            Assert.Equal(new[] { 50, 0 }, changes);
            Assert.Equal(0, stopped);
        }

        [Theory]
        [InlineData(true, true)]
        [InlineData(false, false)]
        public void SeekBar_OfflineOrNotClickableIgnoresTouches(bool offline, bool clickable)
        {
            // Offline alone, or not clickable alone, drops every touch: no event fires and
            // progress stays 0.
            var bar = new CurtainSeekBar { Width = 100, Height = 20, IsOffline = offline, IsClickable = clickable };
            int calls = 0;
            bar.OnStartTrackingTouchEvent += (sender, started) => calls++;
            bar.OnProgressChangedEvent += (sender, progress) => calls++;
            bar.OnStopTrackingTouchEvent += (sender, progress) => calls++;
            Finger.Drag(bar.RealView, (50, 10), (90, 10));
            Assert.Equal((0, 0), (calls, bar.Progress));
        }
    }
}
