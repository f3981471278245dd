using System;

#if __IOS__
namespace Shared.IOS.TBL
{
    /// <summary>
    /// What a seek bar tells of the person's touches.
    /// </summary>
    public class RENVETOSeekBarProgressChangedDelegate : Foundation.NSObject
    {
        public virtual void OnProgressChanged(int mProgress)
        {
        }

        public virtual void OnStartTrackingTouch()
        {
        }

        public virtual void OnStopTrackingTouch(int mProgress)
        {
        }
    }

    /// <summary>
    /// The base of the seek bars: a progress in a range, set by a finger.
    /// </summary>
    public abstract class RENVETOSeekBar : UIKit.UIView
    {
        int mMinValue = 0;
        int mMaxValue = 100;

        public RENVETOSeekBarProgressChangedDelegate MProgressChangedDelegate { get; set; }
        public int MProgress { get; private set; }
        public string MProgressBarUnitSring { get; private set; }
        public bool MOffline { get; private set; }
        public UIKit.UIColor MProgressTextColor { get; set; }
        public int MProgressTextSize { get; set; }
        public bool IsClickable { get; set; } = true;
        public bool IsProgressTextShow { get; set; } = true;

        public void InitWithFrameSeekBar(CoreGraphics.CGRect frame)
        {
            Frame = frame;
        }

        public void SetMinAndMaxValue(int minValue, int maxValue)
        {
            mMinValue = minValue;
            mMaxValue = maxValue;
            SetProgress(MProgress);
        }

        /// <summary>
        /// Sets the progress, kept within the range.
        /// </summary>
        public void SetProgress(int progress)
        {
            MProgress = Math.Max(mMinValue, Math.Min(mMaxValue, progress));
        }

        public void SetProgressBarUnitSring(string unit)
        {
            MProgressBarUnitSring = unit;
        }

        public void SetOffline(bool offline)
        {
            MOffline = offline;
        }

        /// <summary>
        /// Where a point stands between the start (0) and the end (1) of the bar.
        /// </summary>
        protected abstract double FractionAt(CoreGraphics.CGPoint point);

        bool IsTouchable
        {
            get { return IsClickable && !MOffline; }
        }

        void TrackTouch(Foundation.NSSet touches)
        {
            int oldProgress = MProgress;
            double fraction = FractionAt((touches.AnyObject as UIKit.UITouch).LocationInView(this));
            SetProgress((int)Math.Round(mMinValue + fraction * (mMaxValue - mMinValue)));
            if (MProgress != oldProgress)
            {
                MProgressChangedDelegate?.OnProgressChanged(MProgress);
            }
        }

        public override void TouchesBegan(Foundation.NSSet touches, UIKit.UIEvent evt)
        {
            if (IsTouchable)
            {
                MProgressChangedDelegate?.OnStartTrackingTouch();
                TrackTouch(touches);
            }
        }

        public override void TouchesMoved(Foundation.NSSet touches, UIKit.UIEvent evt)
        {
            if (IsTouchable)
            {
                TrackTouch(touches);
            }
        }

        public override void TouchesEnded(Foundation.NSSet touches, UIKit.UIEvent evt)
        {
            if (IsTouchable)
            {
                MProgressChangedDelegate?.OnStopTrackingTouch(MProgress);
            }
        }

        public override void TouchesCancelled(Foundation.NSSet touches, UIKit.UIEvent evt)
        {
            TouchesEnded(touches, evt);
        }
    }
}
#endif
