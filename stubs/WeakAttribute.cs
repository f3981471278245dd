// Stand-in for Xamarin.iOS's System.WeakAttribute: marks a field that holds its object weakly.
namespace System
{
    /// <summary>
    /// Marks a field as a weak reference.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class WeakAttribute : Attribute
    {
    }
}
