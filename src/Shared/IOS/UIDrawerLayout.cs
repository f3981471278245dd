using System;

#if __IOS__
namespace Shared
{
    public class UIDrawerLayout : ViewGroup
    {
        private UIKit.UIView mainView;

        private MyUIDrawerLayout mUIDrawerLayout
        {
            get { return uiView as MyUIDrawerLayout; }
            set { uiView = value; }
        }

        public UIDrawerLayout()
        {
            mUIDrawerLayout = new MyUIDrawerLayout(this);
            viewGroup = mUIDrawerLayout;
            mainView = new UIKit.UIView();
            realViewGroup = mainView;
            mUIDrawerLayout.LeftToRightAction += () =>
            {
                OpenLeftMenu();
            };
            mUIDrawerLayout.RightToLeftAction += () =>
            {
                CloseLeftMenu();
            };

            viewGroup.AddSubview(realViewGroup);
            viewGroup.Layer.MasksToBounds = true;
            leftView = new UIKit.UIView(new CoreGraphics.CGRect(0, 0, Shared.Application.CurrentWidth, Shared.Application.CurrentHeight));

            CoreGraphics.CGRect leftFrame = leftView.Frame;
            leftFrame.Y = 0;
            leftFrame.X = -Shared.Application.CurrentWidth;
            leftView.Frame = leftFrame;

            leftView.BackgroundColor = UIKit.UIColor.Yellow;
            viewGroup.AddSubview(leftView);
            new UIKit.UIPanGestureRecognizer((x) =>
            {
            }
            );
        }
        private UIKit.UIView leftView;
        Boolean IsDrawerOpen = false;
        public void OpenLeftMenu()
        {
            if (IsDrawerOpen == false)
            {
                IsDrawerOpen = true;
                ShowLeftView(IsDrawerOpen);
                Console.WriteLine("OpenLeftMenu-------");
            }
            Console.WriteLine("DrawerLayout:OpenLeftMenu");
        }

        public void CloseLeftMenu()
        {
            if (IsDrawerOpen == true)
            {
                IsDrawerOpen = false;
                ShowLeftView(IsDrawerOpen);
                Console.WriteLine("CloseLeftMenu-------");
            }
            Console.WriteLine("DrawerLayout:CloseLeftMenu");
        }

        private void ShowLeftView(Boolean bShow)
        {
            if (bShow == true)
            {
                leftView.Layer.AddAnimation(moveX((float)mUIDrawerLayout.Frame.Width), null);
            }
            else
            {
                leftView.Layer.AddAnimation(moveX(0), null);
            }
        }

        private CoreAnimation.CABasicAnimation moveX(float X)
        {
            var animation = CoreAnimation.CABasicAnimation.FromKeyPath("transform.translation.x");//keypath参数需要设置样式
            animation.To = Foundation.NSNumber.FromFloat(X);
            animation.Duration = 0.2f;
            animation.RemovedOnCompletion = false;
            animation.RepeatCount = 1;
            animation.FillMode = CoreAnimation.CAFillMode.Forwards;
            return animation;
        }

        public void AddLeftView(View view)
        {
            if (view == null)
            {
                return;
            }
            CoreGraphics.CGRect frame = leftView.Frame;
            frame.X = 0;
            frame.Y = 0;
            view.RealView.Frame = frame;
            leftView.AddSubview(view.RealView);
        }

        /// <summary>
        /// 移动view
        /// </summary>
        /// <param name="offsetX"></param>
        public void MoveLeftView(nfloat offsetX)
        {

            CoreGraphics.CGRect frame = leftView.Frame;
            if (IsDrawerOpen == true)
            {
                frame.X = -mUIDrawerLayout.Frame.Width - offsetX;
            }
            else
            {
                frame.X = -mUIDrawerLayout.Frame.Width + offsetX;
            }
            leftView.Frame = frame;

        }

        /// <summary>
        /// 恢复视图
        /// </summary>
        public void ResetView()
        {
            CoreGraphics.CGRect frame = leftView.Frame;
            frame.X = -mUIDrawerLayout.Frame.Width;
            leftView.Frame = frame;
        }

        private class MyUIDrawerLayout : UIKit.UIView
        {

            public MyUIDrawerLayout(UIDrawerLayout mUIDrawerLayout)
            {
                this.mUIDrawerLayout = mUIDrawerLayout;
            }

            [WeakAttribute()]
            internal UIDrawerLayout mUIDrawerLayout;
            private nfloat mLastX = 0;
            private nfloat mLastY = 0;

            public Action RightToLeftAction;
            public Action LeftToRightAction;
            int mTouchSlop = 8;

            public override void TouchesBegan(Foundation.NSSet touches, UIKit.UIEvent evt)
            {

                CoreGraphics.CGPoint point = (touches.AnyObject as UIKit.UITouch).LocationInView(this);
                mLastX = point.X;
                mLastY = point.Y;
                mUIDrawerLayout?.TouchEvent(EventActions.Down, point);
            }
            public override void TouchesMoved(Foundation.NSSet touches, UIKit.UIEvent evt)
            {
                CoreGraphics.CGPoint point = (touches.AnyObject as UIKit.UITouch).LocationInView(this);
                moveWithPoint(point);
                mUIDrawerLayout?.TouchEvent(EventActions.Move, point);
            }
            public override void TouchesEnded(Foundation.NSSet touches, UIKit.UIEvent evt)
            {

                mUIDrawerLayout?.TouchEvent(EventActions.Up, ((touches.AnyObject as UIKit.UITouch).LocationInView(this)));
            }
            public override void TouchesCancelled(Foundation.NSSet touches, UIKit.UIEvent evt)
            {
                mUIDrawerLayout?.TouchEvent(EventActions.Cancel, ((touches.AnyObject as UIKit.UITouch).LocationInView(this)));
            }
            private void moveWithPoint(CoreGraphics.CGPoint movePoint)
            {

                nfloat dx = movePoint.X - mLastX;//移动的x坐标差
                nfloat dy = movePoint.Y - mLastY;//移动的y坐标差
                if (Math.Abs(dy) < Math.Abs(dx))
                {//如果y轴移动半径大于x轴移动半径,那么我们直接不处理
                    if (dx > mTouchSlop)
                    {//左滑动到右
                        if (Math.Abs(dx) / Frame.Width >= 0.3)
                        {
                            Console.WriteLine("DrawerLayout:DispatchTouchEvent:LeftToRight");
                            LeftToRightAction?.Invoke();
                        }


                    }
                    if (dx < -mTouchSlop)
                    {//右滑到左 
                        if (Math.Abs(dx) / Frame.Width >= 0.3)
                        {
                            Console.WriteLine("DrawerLayout:DispatchTouchEvent:RightToLeft");
                            RightToLeftAction?.Invoke();
                        }


                    }

                }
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
    }
}
#endif
