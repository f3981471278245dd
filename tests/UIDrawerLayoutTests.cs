/*
 * Tests the drawer layout. Its RealView holds the main view as subview 0 and the left panel as
 * subview 1. A horizontal swipe opens or closes the panel through a transform.translation.x
 * animation, and views can be placed in the panel or in the main view.
 */
using System.Linq;
using CoreAnimation;
using Foundation;
using Xunit;

namespace Shared.Tests
{
    public class UIDrawerLayoutTests
    {
        [Fact]
        public void UIDrawerLayout_StartsWithScreenSizedLeftPanelOffScreen()
        {
            // Before any size is set, the panel is screen-sized and sits fully off-screen, at
            // minus the screen width.
            var leftPanel = new UIDrawerLayout().RealView.Subviews[1];
            Finger.AssertFrame(leftPanel.Frame, -Application.CurrentWidth, 0, Application.CurrentWidth, Application.CurrentHeight);
        }

        [Fact]
        public void UIDrawerLayout_HorizontalSwipesOpenAndCloseLeftMenu()
        {
            var drawer = new UIDrawerLayout { Width = 300, Height = 500 };
            var leftPanel = drawer.RealView.Subviews[1];
            float[] Moves() => leftPanel.Layer.Animations.Cast<CABasicAnimation>().Select(animation => ((NSNumber)animation.To).FloatValue).ToArray();

            // A 70-point swipe is too short. A 100-point swipe that also moves 200 down is not
            // taken as horizontal. Neither one animates.
            Finger.Drag(drawer.RealView, (10, 100), (80, 100));
            Finger.Drag(drawer.RealView, (10, 100), (110, 300));
            Assert.Empty(Moves());
            Finger.Drag(drawer.RealView, (10, 100), (110, 100));
            // Repeating the opening swipe while open adds no second animation, and the single
            // animation targets the drawer width, 300.
            Finger.Drag(drawer.RealView, (10, 100), (110, 100));
            Assert.Equal(new[] { 300f }, Moves());
            Assert.Equal("transform.translation.x", ((CABasicAnimation)leftPanel.Layer.Animations[0]).KeyPath);
            Finger.Drag(drawer.RealView, (200, 100), (100, 100));
            Assert.Equal(new[] { 300f, 0f }, Moves());
        }

        [Fact]
        public void UIDrawerLayout_PutsViewsIntoLeftPanelAndMainView()
        {
            var drawer = new UIDrawerLayout();
            var menu = new View { X = 5, Y = 5, Width = 10, Height = 10 };
            var child = new View();
            // The menu's own frame of 5,5,10,10 is replaced by a screen-sized frame at the panel
            // origin.
            drawer.AddLeftView(menu);
            drawer.AddChidren(child);

            var leftPanel = drawer.RealView.Subviews[1];
            Assert.Same(leftPanel, menu.RealView.Superview);
            Finger.AssertFrame(menu.RealView.Frame, 0, 0, Application.CurrentWidth, Application.CurrentHeight);
            Assert.Same(drawer.RealView.Subviews[0], child.RealView.Superview);
        }

        [Fact]
        public void UIDrawerLayout_MoveAndResetSetLeftPanelX()
        {
            var drawer = new UIDrawerLayout { Width = 300, Height = 500 };
            var leftPanel = drawer.RealView.Subviews[1];
            // When closed, the move shifts the panel from -300 to -200. When open, it shifts the
            // other way, to -400. ResetView returns the panel to -300 in both cases.
            drawer.MoveLeftView(100);
            Assert.Equal(-200, (int)leftPanel.Frame.X);
            drawer.ResetView();
            Assert.Equal(-300, (int)leftPanel.Frame.X);

            drawer.OpenLeftMenu();
            drawer.MoveLeftView(100);
            Assert.Equal(-400, (int)leftPanel.Frame.X);
            drawer.ResetView();
            Assert.Equal(-300, (int)leftPanel.Frame.X);
        }
    }
}
