#if __IOS__
namespace Shared.IOS.TBL
{
    /// <summary>
    /// Curtain seek bar: across, from the left padding to the width less the right padding.
    /// </summary>
    public class HDLOACCurtainSeekBar : RENVETOSeekBar
    {
        public int MCurtainPadding { get; private set; }
        public int MCurtainPaddingTop { get; private set; }

        public void SetCurtainPadding(int padding)
        {
            MCurtainPadding = padding;
        }

        public void SetCurtainPaddingTop(int paddingTop)
        {
            MCurtainPaddingTop = paddingTop;
        }

        protected override double FractionAt(CoreGraphics.CGPoint point)
        {
            return (point.X - MCurtainPadding) / (Frame.Width - 2 * MCurtainPadding);
        }
    }
}
#endif
