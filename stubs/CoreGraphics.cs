// Stand-in for iOS's CoreGraphics: the geometry types, in nfloat.
namespace CoreGraphics
{
    /// <summary>
    /// A rectangle.
    /// </summary>
    public struct CGRect
    {
        public CGRect(nfloat x, nfloat y, nfloat width, nfloat height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public nfloat X { get; set; }
        public nfloat Y { get; set; }
        public nfloat Width { get; set; }
        public nfloat Height { get; set; }
        public nfloat Bottom => Y + Height;
    }

    /// <summary>
    /// A point.
    /// </summary>
    public struct CGPoint
    {
        public CGPoint(nfloat x, nfloat y)
        {
            X = x;
            Y = y;
        }

        public nfloat X { get; set; }
        public nfloat Y { get; set; }
    }

    /// <summary>
    /// A size.
    /// </summary>
    public struct CGSize
    {
        public CGSize(nfloat width, nfloat height)
        {
            Width = width;
            Height = height;
        }

        public nfloat Width { get; set; }
        public nfloat Height { get; set; }
    }
}
