// Stand-in for iOS's Foundation: the objects that the controls hand around.
using System.Linq;

namespace Foundation
{
    /// <summary>
    /// The root of the iOS objects.
    /// </summary>
    public class NSObject
    {
    }

    /// <summary>
    /// A set of objects, such as the touches of an event.
    /// </summary>
    public class NSSet : NSObject
    {
        private readonly NSObject[] mObjects;

        public NSSet(params NSObject[] objs)
        {
            mObjects = objs;
        }

        /// <summary>
        /// Gives the first object, or null when empty; iOS names no particular one.
        /// </summary>
        public NSObject AnyObject => mObjects.FirstOrDefault();
    }

    /// <summary>
    /// A boxed number.
    /// </summary>
    public class NSNumber : NSObject
    {
        public float FloatValue { get; private set; }

        public static NSNumber FromFloat(float value)
        {
            return new NSNumber { FloatValue = value };
        }
    }

    /// <summary>
    /// An error.
    /// </summary>
    public class NSError : NSObject
    {
    }
}
