/*
 * Drives the controls with scripted calls and touches, and prints what each event handler
 * receives. Drag turns a list of points into one touch sequence on a view's RealView.
 */
using System;
using CoreGraphics;
using Foundation;
using Shared;
using UIKit;

// Creates the controls as an app would, touches them as a person would, and prints what they did.
var arc = new ArcScaleSeekBar { Width = 200, Height = 200 };
arc.OnProgressChangedEvent += (sender, progress) => Console.WriteLine($"arc progress: {progress}");
arc.OnStopTrackingTouchEvent += (sender, progress) => Console.WriteLine($"arc stopped at: {progress}");
Drag(arc.RealView, new CGPoint(100, 0), new CGPoint(200, 100));

var lockView = new GestureLockView { Width = 300, Height = 300 };
lockView.OnLockVerifyEvent += (numbers, count) =>
{
    Console.WriteLine($"gesture: {numbers} ({count} points)");
    lockView.showCorrectStatus(numbers == "1236");
};
// The sequence begins at the first point, moves through the other three and ends at the last.
Drag(lockView.RealView, new CGPoint(50, 50), new CGPoint(150, 50), new CGPoint(250, 50), new CGPoint(250, 150));

var layout = new VerticalRefreshLayout { Height = 100 };
layout.BeginHeaderRefreshingAction += () => Console.WriteLine("refreshing");
foreach (var height in new[] { 40, 60, 30 })
{
    layout.AddChidren(new View { Height = height });
}
layout.BeginHeaderRefreshing();
// The cast throws InvalidCastException unless RealView is a UIScrollView.
Console.WriteLine($"content height: {((UIScrollView)layout.RealView).ContentSize.Height}");

new BaseViewController();
Contacts.ContactAction = (name, number) => Console.WriteLine($"contact: {name ?? "none"} {number}");
// From here on the stub's GetAuthorizationStatus reports Denied when Contacts.Open runs.
AddressBook.ABAddressBook.AuthorizationStatus = AddressBook.ABAuthorizationStatus.Denied;
Contacts.Open();

// Needs at least one point, since points[0] throws on an empty array; a single point begins and
// ends there with no move.
static void Drag(UIView view, params CGPoint[] points)
{
    view.TouchesBegan(new NSSet(new UITouch(points[0])), new UIEvent());
    for (int i = 1; i < points.Length; i++)
    {
        view.TouchesMoved(new NSSet(new UITouch(points[i])), new UIEvent());
    }
    view.TouchesEnded(new NSSet(new UITouch(points[^1])), new UIEvent());
}
