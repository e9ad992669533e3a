// Stands in for Android's android.location (Location) as Xamarin.Android exposes it.
using System;
using Android.Runtime;

namespace Android.Locations
{
    public partial class Location : Java.Lang.Object
    {
        protected Location(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
