using System;

#if __IOS__
namespace Shared
{
    /// <summary>
    /// The base of all views: a UIView and its touches.
    /// </summary>
    public class View
    {
        /// <summary>
        /// The UIView behind this view.
        /// </summary>
        internal UIKit.UIView uiView = new UIKit.UIView();

        public EventHandler<MouseEventArgs> MouseDownEventHandler;
        public EventHandler<MouseEventArgs> MouseMoveEventHandler;
        public EventHandler<MouseEventArgs> MouseUpEventHandler;

        public UIKit.UIView RealView
        {
            get { return uiView; }
        }

        public virtual int Width
        {
            get { return (int)uiView.Frame.Width; }
            set
            {
                var frame = uiView.Frame;
                frame.Width = value;
                uiView.Frame = frame;
            }
        }

        public virtual int Height
        {
            get { return (int)uiView.Frame.Height; }
            set
            {
                var frame = uiView.Frame;
                frame.Height = value;
                uiView.Frame = frame;
            }
        }

        public virtual int X
        {
            get { return (int)uiView.Frame.X; }
            set
            {
                var frame = uiView.Frame;
                frame.X = value;
                uiView.Frame = frame;
            }
        }

        public virtual int Y
        {
            get { return (int)uiView.Frame.Y; }
            set
            {
                var frame = uiView.Frame;
                frame.Y = value;
                uiView.Frame = frame;
            }
        }

        public int Bottom
        {
            get { return Y + Height; }
        }

        /// <summary>
        /// Hands a touch to the app; a cancel ends the touch like up.
        /// </summary>
        internal void TouchEvent(EventActions eventAction, CoreGraphics.CGPoint point)
        {
            var args = new MouseEventArgs() { X = (float)point.X, Y = (float)point.Y };
            switch (eventAction)
            {
                case EventActions.Down:
                    MouseDownEventHandler?.Invoke(this, args);
                    break;
                case EventActions.Move:
                    MouseMoveEventHandler?.Invoke(this, args);
                    break;
                default:
                    MouseUpEventHandler?.Invoke(this, args);
                    break;
            }
        }
    }

    /// <summary>
    /// Where a touch is.
    /// </summary>
    public class MouseEventArgs : EventArgs
    {
        public float X { get; set; }
        public float Y { get; set; }
    }

    /// <summary>
    /// What a touch does.
    /// </summary>
    public enum EventActions
    {
        Down,
        Move,
        Up,
        Cancel,
    }
}
#endif
