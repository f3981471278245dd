using System;

#if __IOS__
namespace Shared
{
	/// <summary>
	/// Arc scale seek bar.
	/// </summary>
    public class ArcScaleSeekBar : View
    {
        int minValue = 0;
        int maxValue = 100;

        public EventHandler<int> OnProgressChangedEvent;
        public EventHandler<Boolean> OnStartTrackingTouchEvent;
        public EventHandler<int> OnStopTrackingTouchEvent;
        private OnProgressChangeListener mOnProgressChangeListener;
		
		private Shared.IOS.TBL.RENVETOArcScaleSeekBar mRENVETOArcScaleSeekBar
		{
		    get { return uiView as Shared.IOS.TBL.RENVETOArcScaleSeekBar; }
		    set { uiView = value; }
		}
	
		public ArcScaleSeekBar()
		{
		    mRENVETOArcScaleSeekBar = new Shared.IOS.TBL.RENVETOArcScaleSeekBar();
		    mRENVETOArcScaleSeekBar.MProgressChangedDelegate = new OnProgressChangeListener(this);
		}
	
		private void RefreshFrame()
		{
		    mRENVETOArcScaleSeekBar.InitWithFrameSeekBar(new CoreGraphics.CGRect(X, Y, Width, Height));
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
			set { mRENVETOArcScaleSeekBar.SetProgressBarUnitSring(value); }
		}
		 
		

		/// <summary>
		/// 设置最大值
		/// </summary>
		public int MaxValue
		{
			set {
                this.maxValue = value;
				mRENVETOArcScaleSeekBar.SetMinAndMaxValue(minValue, maxValue);
			}
		}

		/// <summary>
		/// 设置最小值
		/// </summary>
		public int MinValue
		{
			set {
                this.minValue = value;
				mRENVETOArcScaleSeekBar.SetMinAndMaxValue(minValue, maxValue);
            }
		}

		/// <summary>
		/// 设置当前进度
		/// </summary>
		public int Progress
		{
			get {
				return mRENVETOArcScaleSeekBar.MProgress;
			}
			set
			{
                mRENVETOArcScaleSeekBar.SetProgress(value);
			}
		}
		/// <summary>
		/// Sets the progress bar color.
		/// </summary>
		/// <param name="startColor">Start color.</param>
		/// <param name="endColor">End color.</param>
		public void SetProgressBarColors(uint startColor,uint endColor)
		{
			Byte startred = (Byte)((startColor / 0x100 / 0x100) % 0x100);
			Byte startgreen = (Byte)((startColor / 0x100) % 0x100);
			Byte startblue = (Byte)(startColor % 0x100);
			Byte startalpha = (Byte)((startColor / 0x100 / 0x100 / 0x100) % 0x100);
			UIKit.UIColor startUicolor = UIKit.UIColor.FromRGBA(startred,startgreen,startblue,startalpha);

			Byte endred = (Byte)((endColor / 0x100 / 0x100) % 0x100);
			Byte endgreen = (Byte)((endColor / 0x100) % 0x100);
			Byte endblue = (Byte)(endColor % 0x100);
			Byte endalpha = (Byte)((endColor / 0x100 / 0x100 / 0x100) % 0x100);
			UIKit.UIColor endUicolor = UIKit.UIColor.FromRGBA(endred,endgreen,endblue,endalpha);


			mRENVETOArcScaleSeekBar.SetProgressBarColors(startUicolor,endUicolor);
		}
		/// <summary>
		/// Sets the offline state.
		/// </summary>
		public Boolean IsOffline {
			set {

				mRENVETOArcScaleSeekBar.SetOffline(value);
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
                mRENVETOArcScaleSeekBar.MProgressTextColor =  UIKit.UIColor.FromRGBA(_red, _green, _blue, _alpha);
			}
		}
		/// <summary>
		/// Sets the size of the progress text.
		/// </summary>
		/// <value>The size of the progress text.</value>
		public int ProgressTextSize {
			set {
                mRENVETOArcScaleSeekBar.MProgressTextSize = value;
			}
		}
		/// <summary>
		/// Sets the is can click.
		/// </summary>
		public Boolean IsClickable {
			set {
                mRENVETOArcScaleSeekBar.IsClickable = value;
			}
		}
		/// <summary>
		/// Sets a value indicating whether this <see
		///  cref="ArcScaleSeekBar"/> is progress text show.
		/// </summary>
		public Boolean IsProgressTextShow {
			set {
                mRENVETOArcScaleSeekBar.IsProgressTextShow = value;
			}
		}
		#endregion

		public class OnProgressChangeListener : Shared.IOS.TBL.RENVETOSeekBarProgressChangedDelegate
		{
			[WeakAttribute()]
			private ArcScaleSeekBar _ArcScaleSeekBar;
			public OnProgressChangeListener(ArcScaleSeekBar view)
			{
				this._ArcScaleSeekBar = view;
			}

            public override void OnProgressChanged(int mProgress)
			{
                _ArcScaleSeekBar.OnProgressChangedEvent?.Invoke(this, mProgress);
			}

            public override void OnStartTrackingTouch()
			{
                _ArcScaleSeekBar.OnStartTrackingTouchEvent?.Invoke(this, true);
			}

            public override void OnStopTrackingTouch(int mProgress)
			{
                _ArcScaleSeekBar.OnStopTrackingTouchEvent?.Invoke(this, mProgress);
			}
        }
    }
}
#endif
