using System;

#if __IOS__
namespace Shared
{
    /// <summary>
    /// 圆点图试图
    /// </summary>
    public class GestureLockView : View
    {
        /// <summary>
        /// 回调函数
        /// </summary>
        public Action<String, int> OnLockVerifyEvent;
        private OnLockVerifyListener mOnLockVerifyListener;
	
	
	#region "override propety"
	
		private Shared.IOS.TBL.RENVETOGestureLockView mRENVETOGestureLockView
		{
		    get { return uiView as Shared.IOS.TBL.RENVETOGestureLockView; }
		    set { uiView = value; }
		}
	
		public GestureLockView()
		{
		    mRENVETOGestureLockView = new Shared.IOS.TBL.RENVETOGestureLockView();
		    mRENVETOGestureLockView.Delegate = new OnLockVerifyListener(this);
		}
	
		private void RefreshFrame()
		{
		    mRENVETOGestureLockView.InitWithFrameLockView(new CoreGraphics.CGRect(X, Y, Width, Height));
		}
	
		public override int Width 
		{
		    set
		    {
		        base.Width = value;
		        RefreshFrame();
		    }
		    get
		    {
		        return base.Width;
		    }
		}
		public override int Height
		{
		    set
		    {
		        base.Height = value;
		        RefreshFrame();
		    }
		    get
		    {
		        return base.Height;
		    }
		}
		public override int X
		{
		    set
		    {
		        base.X = value;
		        RefreshFrame();
		    }
		    get
		    {
		        return base.X;
		    }
		}
		public override int Y
		{
		    set
		    {
		        base.Y = value;
		        RefreshFrame();
		    }
		    get
		    {
		        return base.Y;
		    }
		}
		
		#endregion
		#region "propety"
		/// <summary>
		/// 正确颜色
		/// </summary>
		public uint LockViewCorrectColor
		{
			set {
				Byte _red = (Byte)((value / 0x100 / 0x100) % 0x100);
				Byte _green = (Byte)((value / 0x100) % 0x100);
				Byte _blue = (Byte)(value % 0x100);
				Byte _alpha = (Byte)((value / 0x100 / 0x100 / 0x100) % 0x100);
				mRENVETOGestureLockView.SelectedLineColor = UIKit.UIColor.FromRGBA(_red, _green, _blue, _alpha);
		     }
		}
		
		/// <summary>
		/// 错误颜色
		/// </summary>
		public uint LockViewErrorColor
		{
			set {
				Byte _red = (Byte)((value / 0x100 / 0x100) % 0x100);
				Byte _green = (Byte)((value / 0x100) % 0x100);
				Byte _blue = (Byte)(value % 0x100);
				Byte _alpha = (Byte)((value / 0x100 / 0x100 / 0x100) % 0x100);
				mRENVETOGestureLockView.ErrorLineColor = UIKit.UIColor.FromRGBA(_red, _green, _blue, _alpha);
		     }
		}
		#endregion
        #region "function"
        /// <summary>
        /// 是否加载出正确的颜色
        /// </summary>
        /// <param name="isTrue"></param>
        public void showCorrectStatus(Boolean isTrue)
        {
            mRENVETOGestureLockView.ShowErrorStatus = !isTrue;
        }
        #endregion

        public class OnLockVerifyListener : Shared.IOS.TBL.SSGestureLockViewDelegate
        {
            [WeakAttribute()]
            private GestureLockView _GestureLockView;
            public OnLockVerifyListener(GestureLockView view)
            {
                _GestureLockView = view;
            }
            public override void onDidSelectedGestureLockView(string selectNumStr, int selectCount)
            {
                _GestureLockView.OnLockVerifyEvent?.Invoke(selectNumStr, selectCount);
            }
        }
    }
}
#endif
