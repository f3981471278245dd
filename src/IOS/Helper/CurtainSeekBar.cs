using System;
#if __IOS__
namespace Shared
{
    /// <summary>
    /// Curtain seek bar.
    /// </summary>
    public class CurtainSeekBar : View
    {
        int minValue = 0;
        int maxValue = 100;

        public EventHandler<int> OnProgressChangedEvent;
        public EventHandler<Boolean> OnStartTrackingTouchEvent;
        public EventHandler<int> OnStopTrackingTouchEvent;
        private OnProgressChangeListener mOnProgressChangeListener;
	 
		
		private Shared.IOS.TBL.HDLOACCurtainSeekBar mHDLOACCurtainSeekBar
		{
		    get { return uiView as Shared.IOS.TBL.HDLOACCurtainSeekBar; }
		    set { uiView = value; }
		}
	
		public CurtainSeekBar()
		{
		    mHDLOACCurtainSeekBar = new Shared.IOS.TBL.HDLOACCurtainSeekBar();
		    mHDLOACCurtainSeekBar.MProgressChangedDelegate = new OnProgressChangeListener(this);
		}
	
		private void RefreshFrame()
		{
		    mHDLOACCurtainSeekBar.InitWithFrameSeekBar(new CoreGraphics.CGRect(X, Y, Width, Height));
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

		#region propety
		/// <summary>
		/// 进度条单位
		/// </summary>
		public string ProgressBarUnitSring 
		{
			set { mHDLOACCurtainSeekBar.SetProgressBarUnitSring(value); }
		}
		 
		

		/// <summary>
		/// 设置最大值
		/// </summary>
		public int MaxValue
		{
			set {
                this.maxValue = value;
				mHDLOACCurtainSeekBar.SetMinAndMaxValue(minValue, maxValue);
			}
		}

		/// <summary>
		/// 设置最小值
		/// </summary>
		public int MinValue
		{
			set {
                this.minValue = value;
				mHDLOACCurtainSeekBar.SetMinAndMaxValue(minValue, maxValue);
            }
		}

		/// <summary>
		/// 设置当前进度
		/// </summary>
		public int Progress
		{
			get {
				return mHDLOACCurtainSeekBar.MProgress;
			}
			set
			{
                mHDLOACCurtainSeekBar.SetProgress(value);
			}
		}

		/// <summary>
		/// Sets the curtain padding left right.
		/// </summary>
		public int CurtainPaddingLeftRight {
			set {
				mHDLOACCurtainSeekBar.SetCurtainPadding(value);
			}
		}
		/// <summary>
		/// Sets the curtain padding top.
		/// </summary>
		public int CurtainPaddingTop {
			set {
				mHDLOACCurtainSeekBar.SetCurtainPaddingTop(value);
			}
		}
		/// <summary>
		/// Sets the offline state.
		/// </summary>
		public Boolean IsOffline {
			set {

				mHDLOACCurtainSeekBar.SetOffline(value);
			}
		}
		/// <summary>
		/// Sets the color of the progress text.
		/// </summary>
		/// <value>The color of the progress text.</value>
		public uint ProgressTextColor {
			set {
				Byte _red = (Byte)((value / 0x100 / 0x100) % 0x100);
				Byte _green = (Byte)((value / 0x100) % 0x100);
				Byte _blue = (Byte)(value % 0x100);
				Byte _alpha = (Byte)((value / 0x100 / 0x100 / 0x100) % 0x100);
                mHDLOACCurtainSeekBar.MProgressTextColor =  UIKit.UIColor.FromRGBA(_red, _green, _blue, _alpha);
			}
		}
		/// <summary>
		/// Sets the size of the progress text.
		/// </summary>
		/// <value>The size of the progress text.</value>
		public int ProgressTextSize {
			set {
                mHDLOACCurtainSeekBar.MProgressTextSize = value;
			}
		}
		/// <summary>
		/// Sets the is can click.
		/// </summary>
		public Boolean IsClickable {
			set {
                mHDLOACCurtainSeekBar.IsClickable = value;
			}
		}
		/// <summary>
		/// Sets a value indicating whether this <see
		///  cref="CurtainSeekBar"/> is progress text show.
		/// </summary>
		public Boolean IsProgressTextShow {
			set {
                mHDLOACCurtainSeekBar.IsProgressTextShow = value;
			}
		}
		#endregion

		public class OnProgressChangeListener : Shared.IOS.TBL.RENVETOSeekBarProgressChangedDelegate
		{
			[WeakAttribute()]
			private CurtainSeekBar _CurtainSeekBar;
			public OnProgressChangeListener(CurtainSeekBar view)
			{
				this._CurtainSeekBar = view;
			}

            public override void OnProgressChanged(int mProgress)
			{
                _CurtainSeekBar.OnProgressChangedEvent?.Invoke(this, mProgress);
			}

            public override void OnStartTrackingTouch()
			{
                _CurtainSeekBar.OnStartTrackingTouchEvent?.Invoke(this, true);
			}

            public override void OnStopTrackingTouch(int mProgress)
			{
                _CurtainSeekBar.OnStopTrackingTouchEvent?.Invoke(this, mProgress);
			}
        }
    }
}
#endif
