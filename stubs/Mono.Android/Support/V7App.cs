// Stands in for the Android support library's android.support.v7.app (AppCompatActivity) as Xamarin exposes it.
using System;
using Android.Runtime;

namespace Android.Support.V7.App
{
    public partial class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        public AppCompatActivity() { }

        protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
