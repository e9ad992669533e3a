// Stands in for Xamarin.Android's build support (the resource id manager the generated Resource class calls).
namespace Xamarin.Android.Binder
{
    public static class ResourceIdManager
    {
        /// <summary>Library resource ids would be merged here; the app uses no resource library, so its ids stay as generated.</summary>
        public static void UpdateIdValues() { }
    }
}
