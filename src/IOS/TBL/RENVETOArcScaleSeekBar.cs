using System;

#if __IOS__
namespace Shared.IOS.TBL
{
    /// <summary>
    /// Arc seek bar: open at the bottom, it sweeps 270° clockwise from the lower left over the top to the lower right.
    /// </summary>
    public class RENVETOArcScaleSeekBar : RENVETOSeekBar
    {
        const double mStartAngle = 135;
        const double mSweepAngle = 270;

        public UIKit.UIColor MProgressBarStartColor { get; private set; }
        public UIKit.UIColor MProgressBarEndColor { get; private set; }

        public void SetProgressBarColors(UIKit.UIColor startColor, UIKit.UIColor endColor)
        {
            MProgressBarStartColor = startColor;
            MProgressBarEndColor = endColor;
        }

        /// <summary>
        /// The point's angle about the centre along the arc; a point in the bottom gap takes the nearer end.
        /// </summary>
        protected override double FractionAt(CoreGraphics.CGPoint point)
        {
            double angle = Math.Atan2(point.Y - Frame.Height / 2, point.X - Frame.Width / 2) * 180 / Math.PI;
            double sweep = (angle - mStartAngle + 720) % 360;
            if (sweep <= mSweepAngle)
            {
                return sweep / mSweepAngle;
            }
            return sweep < (mSweepAngle + 360) / 2 ? 1 : 0;
        }
    }
}
#endif
