#if __IOS__
namespace Shared
{
    /// <summary>
    /// The app's root controller.
    /// </summary>
    public class BaseViewController : UIKit.UIViewController
    {
        public static BaseViewController Instance { get; private set; }

        public BaseViewController()
        {
            Instance = this;
        }
    }
}
#endif
