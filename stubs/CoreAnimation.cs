// Stand-in for iOS's CoreAnimation: layers keep the animations they are given; nothing is rendered.
using System.Collections.Generic;
using Foundation;

namespace CoreAnimation
{
    /// <summary>
    /// A view's layer.
    /// </summary>
    public class CALayer : NSObject
    {
        private readonly List<CAAnimation> mAnimations = new List<CAAnimation>();

        public bool MasksToBounds { get; set; }

        /// <summary>
        /// The animations added to the layer, oldest first (stand-in only: what a screen would show).
        /// </summary>
        public IReadOnlyList<CAAnimation> Animations => mAnimations;

        public void AddAnimation(CAAnimation animation, string key)
        {
            mAnimations.Add(animation);
        }
    }

    /// <summary>
    /// An animation.
    /// </summary>
    public class CAAnimation : NSObject
    {
    }

    /// <summary>
    /// An animation of one key path to a value.
    /// </summary>
    public class CABasicAnimation : CAAnimation
    {
        public string KeyPath { get; private set; }
        public NSObject To { get; set; }
        public double Duration { get; set; }
        public bool RemovedOnCompletion { get; set; }
        public float RepeatCount { get; set; }
        public string FillMode { get; set; }

        public static CABasicAnimation FromKeyPath(string path)
        {
            return new CABasicAnimation { KeyPath = path };
        }
    }

    /// <summary>
    /// What an animation leaves when it ends.
    /// </summary>
    public static class CAFillMode
    {
        public const string Forwards = "forwards";
    }
}
