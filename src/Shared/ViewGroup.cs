using System.Collections.Generic;

#if __IOS__
namespace Shared
{
    /// <summary>
    /// A view that holds other views.
    /// </summary>
    public class ViewGroup : View
    {
        /// <summary>
        /// Where the children go.
        /// </summary>
        internal UIKit.UIView realViewGroup;
        internal List<View> viewList = new List<View>();

        /// <summary>
        /// The group's own UIView.
        /// </summary>
        internal UIKit.UIView viewGroup
        {
            get { return uiView; }
            set { uiView = value; }
        }

        public virtual void AddChidren(View view)
        {
            viewList.Add(view);
            realViewGroup.AddSubview(view.RealView);
        }

        public virtual void RemoveAll()
        {
            foreach (var view in viewList)
            {
                view.RealView.RemoveFromSuperview();
            }
            viewList.Clear();
        }

        internal virtual void Remove(View view)
        {
            viewList.Remove(view);
            view.RealView.RemoveFromSuperview();
        }

        public virtual void RemoveAt(int index)
        {
            viewList[index].RealView.RemoveFromSuperview();
            viewList.RemoveAt(index);
        }
    }
}
#endif
