#if __IOS__
namespace Shared.IOS.TBL
{
    /// <summary>
    /// Roll curtain seek bar: down, from the top padding to the bottom.
    /// </summary>
    public class RENVETORollCurtainSeekBar : HDLOACCurtainSeekBar
    {
        protected override double FractionAt(CoreGraphics.CGPoint point)
        {
            return (point.Y - MCurtainPaddingTop) / (Frame.Height - MCurtainPaddingTop);
        }
    }
}
#endif
