using System;
using MJRefresh;

#if __IOS__
namespace Shared
{
    public class VerticalRefreshLayout : ViewGroup
    {
        public Action BeginHeaderRefreshingAction;
        public VerticalRefreshLayout()
        {
            mUIScrollView = new MyRefreshScrolViewLayout( this);
            viewGroup = mUIScrollView;
            realViewGroup = mUIScrollView;
            _isCanHeaderRefresh = true;
            MJRefreshNormalHeader normalHeader = new MJRefreshNormalHeader();
            UIScrollView_MJRefresh.SetMj_header(mUIScrollView,normalHeader);

            normalHeader.RefreshingBlock = () =>
            {
                BeginHeaderRefreshingAction?.Invoke();
            };
        }

        private class MyRefreshScrolViewLayout : UIKit.UIScrollView
        {
            [WeakAttribute()]
            private VerticalRefreshLayout _view;
            public MyRefreshScrolViewLayout(VerticalRefreshLayout view)
            {
                _view = view;
                this.Scrolled += (object sender, EventArgs e) => { _view?.ScrolledEventHandler?.Invoke(this, new MouseEventArgs() { X = (float)ContentOffset.X, Y = (float)ContentOffset.Y }); };
            }

            public override void TouchesBegan(Foundation.NSSet touches, UIKit.UIEvent evt)
            {
                _view?.TouchEvent(EventActions.Down, ((touches.AnyObject as UIKit.UITouch).LocationInView(this)));
            }
            public override void TouchesMoved(Foundation.NSSet touches, UIKit.UIEvent evt)
            {
                _view?.TouchEvent(EventActions.Move, ((touches.AnyObject as UIKit.UITouch).LocationInView(this)));
            }
            public override void TouchesEnded(Foundation.NSSet touches, UIKit.UIEvent evt)
            {
                _view?.TouchEvent(EventActions.Up, ((touches.AnyObject as UIKit.UITouch).LocationInView(this)));
            }
            public override void TouchesCancelled(Foundation.NSSet touches, UIKit.UIEvent evt)
            {
                _view?.TouchEvent(EventActions.Cancel, ((touches.AnyObject as UIKit.UITouch).LocationInView(this)));
            }

            public override void AddSubview(UIKit.UIView view)
            {
                if (view.GetType() == typeof(UIKit.UIImageView) && view.Tag != int.MinValue)
                {

                }
                else
                {
                    base.AddSubview(view);
                }
            }
        }

        private MyRefreshScrolViewLayout mUIScrollView;
        private Boolean _isCanHeaderRefresh;

        private Boolean IsCanHeaderRefresh
        {
            set { _isCanHeaderRefresh = value; }
            get { return _isCanHeaderRefresh; }
        }

        public void BeginHeaderRefreshing()
        {
            if (IsCanHeaderRefresh == false)
            {
                return;
            }
            if (UIScrollView_MJRefresh.Mj_header(mUIScrollView).Refreshing == false)
            {
                UIScrollView_MJRefresh.Mj_header(mUIScrollView).BeginRefreshing();                 
			}
        }
        public void EndHeaderRefreshing()
        {
            if (IsCanHeaderRefresh == false)
            {
                return;
            }
            if (UIScrollView_MJRefresh.Mj_header(mUIScrollView).Refreshing == true)
            {
                UIScrollView_MJRefresh.Mj_header(mUIScrollView).EndRefreshing();

            }
        }
        public EventHandler<MouseEventArgs> ScrolledEventHandler;
        public Boolean VerticalScrollBarEnabled
        {
            set { mUIScrollView.ShowsVerticalScrollIndicator = value; }
            get { return mUIScrollView.ShowsVerticalScrollIndicator; }
        }

        public override void AddChidren(View view)
        {
            base.AddChidren(view);
            ReLocation();
        }

        public virtual void ReLocation()
        {
            if (viewList.Count < 1)
                return;
            var first = viewList[0].RealView.Frame;
            first.Y = 0;
            viewList[0].RealView.Frame = first;
            for (int i = 1; i < viewList.Count; i++)
            {
                CoreGraphics.CGRect frame = viewList[i].RealView.Frame;
                frame.Y = viewList[i - 1].RealView.Frame.Bottom;
                viewList[i].RealView.Frame = frame;
            }
            mUIScrollView.ContentSize = new CoreGraphics.CGSize(0, (viewList[viewList.Count - 1].Bottom <= Height) ? Height + 1 : viewList[viewList.Count - 1].Bottom);
        }

        public override void RemoveAll()
        {
            base.RemoveAll();
            ReLocation();
        }
        internal override void Remove(View view)
        {
            base.Remove(view);
            ReLocation();
        }
        public override void RemoveAt(int index)
        {
            base.RemoveAt(index);
            ReLocation();
        }
    }
}
#endif
