using System.Collections.Generic;

#if __IOS__
namespace Shared.IOS.TBL
{
    /// <summary>
    /// What a gesture lock view tells of a finished gesture.
    /// </summary>
    public class SSGestureLockViewDelegate : Foundation.NSObject
    {
        public virtual void onDidSelectedGestureLockView(string selectNumStr, int selectCount)
        {
        }
    }

    /// <summary>
    /// Gesture lock: nine points, numbered 1 to 9 row by row, joined by a finger.
    /// </summary>
    public class RENVETOGestureLockView : UIKit.UIView
    {
        CoreGraphics.CGPoint[] mPoints = new CoreGraphics.CGPoint[0];
        nfloat mHitRadius;
        readonly List<int> mSelectedNumbers = new List<int>();

        public SSGestureLockViewDelegate Delegate { get; set; }
        public UIKit.UIColor SelectedLineColor { get; set; }
        public UIKit.UIColor ErrorLineColor { get; set; }
        public bool ShowErrorStatus { get; set; }

        /// <summary>
        /// Lays the points out at the centres of the three-by-three cells of the view.
        /// </summary>
        public void InitWithFrameLockView(CoreGraphics.CGRect frame)
        {
            Frame = frame;
            nfloat cellWidth = frame.Width / 3;
            nfloat cellHeight = frame.Height / 3;
            mHitRadius = nfloat.Min(cellWidth, cellHeight) / 4;
            mPoints = new CoreGraphics.CGPoint[9];
            for (int i = 0; i < mPoints.Length; i++)
            {
                mPoints[i] = new CoreGraphics.CGPoint(cellWidth * (i % 3 + 0.5f), cellHeight * (i / 3 + 0.5f));
            }
        }

        public override void TouchesBegan(Foundation.NSSet touches, UIKit.UIEvent evt)
        {
            mSelectedNumbers.Clear();
            TouchesMoved(touches, evt);
        }

        /// <summary>
        /// Adds the point under the finger, if it is not chosen yet.
        /// </summary>
        public override void TouchesMoved(Foundation.NSSet touches, UIKit.UIEvent evt)
        {
            var location = (touches.AnyObject as UIKit.UITouch).LocationInView(this);
            for (int i = 0; i < mPoints.Length; i++)
            {
                nfloat dx = location.X - mPoints[i].X;
                nfloat dy = location.Y - mPoints[i].Y;
                if (dx * dx + dy * dy <= mHitRadius * mHitRadius && !mSelectedNumbers.Contains(i + 1))
                {
                    mSelectedNumbers.Add(i + 1);
                }
            }
        }

        public override void TouchesEnded(Foundation.NSSet touches, UIKit.UIEvent evt)
        {
            if (mSelectedNumbers.Count > 0)
            {
                Delegate?.onDidSelectedGestureLockView(string.Concat(mSelectedNumbers), mSelectedNumbers.Count);
            }
        }
    }
}
#endif
