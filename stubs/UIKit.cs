// Stand-in for iOS's UIKit: views keep their frame and subviews and take touches; nothing is drawn.
using System;
using System.Collections.Generic;
using CoreAnimation;
using CoreGraphics;
using Foundation;

namespace UIKit
{
    /// <summary>
    /// A rectangle on the screen.
    /// </summary>
    public class UIView : NSObject
    {
        private readonly List<UIView> mSubviews = new List<UIView>();

        public UIView()
        {
        }

        public UIView(CGRect frame)
        {
            Frame = frame;
        }

        public CGRect Frame { get; set; }
        public CALayer Layer { get; } = new CALayer();
        public UIColor BackgroundColor { get; set; }
        public nint Tag { get; set; }
        public UIView[] Subviews => mSubviews.ToArray();
        public UIView Superview { get; private set; }

        public virtual void AddSubview(UIView view)
        {
            view.RemoveFromSuperview();
            mSubviews.Add(view);
            view.Superview = this;
        }

        public void RemoveFromSuperview()
        {
            Superview?.mSubviews.Remove(this);
            Superview = null;
        }

        public virtual void TouchesBegan(NSSet touches, UIEvent evt)
        {
        }

        public virtual void TouchesMoved(NSSet touches, UIEvent evt)
        {
        }

        public virtual void TouchesEnded(NSSet touches, UIEvent evt)
        {
        }

        public virtual void TouchesCancelled(NSSet touches, UIEvent evt)
        {
        }
    }

    /// <summary>
    /// A view whose content scrolls.
    /// </summary>
    public class UIScrollView : UIView
    {
        private CGPoint mContentOffset;

        public event EventHandler Scrolled;

        public CGPoint ContentOffset
        {
            get { return mContentOffset; }
            set
            {
                mContentOffset = value;
                Scrolled?.Invoke(this, EventArgs.Empty);
            }
        }

        public CGSize ContentSize { get; set; }
        public bool ShowsVerticalScrollIndicator { get; set; } = true;
    }

    /// <summary>
    /// A view that shows an image.
    /// </summary>
    public class UIImageView : UIView
    {
    }

    /// <summary>
    /// A colour, kept as its components.
    /// </summary>
    public class UIColor : NSObject
    {
        private nfloat mRed, mGreen, mBlue, mAlpha;

        public static UIColor Yellow => new UIColor { mRed = 1, mGreen = 1, mAlpha = 1 };

        public static UIColor FromRGBA(byte red, byte green, byte blue, byte alpha)
        {
            return new UIColor { mRed = red / 255f, mGreen = green / 255f, mBlue = blue / 255f, mAlpha = alpha / 255f };
        }

        public void GetRGBA(out nfloat red, out nfloat green, out nfloat blue, out nfloat alpha)
        {
            red = mRed;
            green = mGreen;
            blue = mBlue;
            alpha = mAlpha;
        }
    }

    /// <summary>
    /// A finger on the screen.
    /// </summary>
    public class UITouch : NSObject
    {
        private readonly CGPoint mLocation;

        /// <summary>
        /// User side: a touch at a point in the touched view's coordinates.
        /// </summary>
        public UITouch(CGPoint location)
        {
            mLocation = location;
        }

        public CGPoint LocationInView(UIView view)
        {
            return mLocation;
        }
    }

    /// <summary>
    /// The event that touches come with.
    /// </summary>
    public class UIEvent : NSObject
    {
    }

    /// <summary>
    /// A pan gesture; the host's gesture system, which would call it, is not rebuilt.
    /// </summary>
    public class UIPanGestureRecognizer : NSObject
    {
        public UIPanGestureRecognizer(Action<UIPanGestureRecognizer> action)
        {
        }
    }

    /// <summary>
    /// A controller of a screen.
    /// </summary>
    public class UIViewController : NSObject
    {
        public UIViewController PresentedViewController { get; private set; }

        public void PresentViewController(UIViewController viewControllerToPresent, bool animated, Action completionHandler)
        {
            PresentedViewController = viewControllerToPresent;
            completionHandler?.Invoke();
        }
    }

    /// <summary>
    /// The device's screen: an iPhone's, 375 by 667 points.
    /// </summary>
    public class UIScreen : NSObject
    {
        public static UIScreen MainScreen { get; } = new UIScreen();
        public CGRect Bounds { get; } = new CGRect(0, 0, 375, 667);
    }
}
