/*
 * Tests the vertical refresh layout, a UIScrollView wrapper. It stacks children top to bottom and
 * sizes its content to fit them. It raises header refresh once until that refresh is ended, and it
 * forwards scrolling and touches as events.
 */
using System.Collections.Generic;
using System.Linq;
using CoreGraphics;
using UIKit;
using Xunit;

namespace Shared.Tests
{
    public class VerticalRefreshLayoutTests
    {
        [Fact]
        public void VerticalRefreshLayout_StacksChildrenAndSizesContent()
        {
            var layout = new VerticalRefreshLayout { Height = 100 };
            var scrollView = (UIScrollView)layout.RealView;
            var children = new[] { 40, 60, 30 }.Select(height => new View { Y = 7, Height = height }).ToList();

            // Content height is the children's total, but never less than Height + 1. One 40-high
            // child gives 101, and all three give 40 + 60 + 30 = 130.
            layout.AddChidren(children[0]);
            Assert.Equal(101, (int)scrollView.ContentSize.Height);
            layout.AddChidren(children[1]);
            layout.AddChidren(children[2]);
            // Each child's own Y of 7 is overwritten by the sum of the heights above it: 0, 40 and
            // 100.
            Assert.Equal(new[] { 0, 40, 100 }, children.Select(child => child.Y));
            Assert.Equal(130, (int)scrollView.ContentSize.Height);

            // Removing the middle child detaches it and moves the last child up to 40. Content
            // height drops back to the 101 floor.
            layout.RemoveAt(1);
            Assert.Equal(new[] { 0, 40 }, new[] { children[0].Y, children[2].Y });
            Assert.Null(children[1].RealView.Superview);
            Assert.Equal(101, (int)scrollView.ContentSize.Height);
        }

        [Fact]
        public void VerticalRefreshLayout_RefreshesOnceUntilEnded()
        {
            var layout = new VerticalRefreshLayout();
            int refreshes = 0;
            layout.BeginHeaderRefreshingAction += () => refreshes++;
            layout.BeginHeaderRefreshing();
            // A second begin while refreshing is ignored, and only EndHeaderRefreshing lets the
            // next begin fire.
            layout.BeginHeaderRefreshing();
            Assert.Equal(1, refreshes);
            layout.EndHeaderRefreshing();
            layout.BeginHeaderRefreshing();
            Assert.Equal(2, refreshes);
        }

        [Fact]
        public void VerticalRefreshLayout_HandsScrollingAndTouchesToApp()
        {
            var layout = new VerticalRefreshLayout { Width = 100, Height = 100 };
            var seen = new List<string>();
            layout.ScrolledEventHandler += (sender, e) => seen.Add($"scrolled {e.X},{e.Y}");
            layout.MouseDownEventHandler += (sender, e) => seen.Add($"down {e.X},{e.Y}");
            layout.MouseMoveEventHandler += (sender, e) => seen.Add($"move {e.X},{e.Y}");
            layout.MouseUpEventHandler += (sender, e) => seen.Add($"up {e.X},{e.Y}");

            ((UIScrollView)layout.RealView).ContentOffset = new CGPoint(0, 25);
            // Setting the offset directly raises the scrolled event, and the touches that follow
            // are reported at their own coordinates.
            Finger.Drag(layout.RealView, (10, 20), (10, 30));
            // A cancelled single-point touch still raises up at its location, with no move in
            // between.
            Finger.DragAndCancel(layout.RealView, (5, 5));

            Assert.Equal(new[] { "scrolled 0,25", "down 10,20", "move 10,30", "up 10,30", "down 5,5", "up 5,5" }, seen);
        }

        [Fact]
        public void VerticalRefreshLayout_SetsScrollIndicatorAndKeepsOutPlainImageViews()
        {
            var layout = new VerticalRefreshLayout { VerticalScrollBarEnabled = false };
            Assert.False(((UIScrollView)layout.RealView).ShowsVerticalScrollIndicator);
            Assert.False(layout.VerticalScrollBarEnabled);

            var plainImage = new UIImageView();
            var taggedImage = new UIImageView { Tag = int.MinValue };
            // Of the two image views added straight to the scroll view, only the one tagged
            // int.MinValue is kept.
            layout.RealView.AddSubview(plainImage);
            layout.RealView.AddSubview(taggedImage);
            Assert.Equal(new[] { taggedImage }, layout.RealView.Subviews);
        }
    }
}
