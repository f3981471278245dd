// Small working replacement of MJRefresh: the pull-to-refresh header that a scroll view is given.
using System;
using System.Runtime.CompilerServices;
using UIKit;

namespace MJRefresh
{
    /// <summary>
    /// A header that shows while its scroll view refreshes.
    /// </summary>
    public class MJRefreshHeader : UIView
    {
        public Action RefreshingBlock { get; set; }
        public bool Refreshing { get; private set; }

        /// <summary>
        /// Starts refreshing and calls RefreshingBlock.
        /// </summary>
        public void BeginRefreshing()
        {
            Refreshing = true;
            RefreshingBlock?.Invoke();
        }

        public void EndRefreshing()
        {
            Refreshing = false;
        }
    }

    /// <summary>
    /// The header with an arrow and a state text.
    /// </summary>
    public class MJRefreshNormalHeader : MJRefreshHeader
    {
    }

    /// <summary>
    /// The header of each scroll view.
    /// </summary>
    public static class UIScrollView_MJRefresh
    {
        private static readonly ConditionalWeakTable<UIScrollView, MJRefreshHeader> mHeaders = new ConditionalWeakTable<UIScrollView, MJRefreshHeader>();

        public static void SetMj_header(UIScrollView scrollView, MJRefreshHeader header)
        {
            mHeaders.AddOrUpdate(scrollView, header);
        }

        public static MJRefreshHeader Mj_header(UIScrollView scrollView)
        {
            mHeaders.TryGetValue(scrollView, out var header);
            return header;
        }
    }
}
