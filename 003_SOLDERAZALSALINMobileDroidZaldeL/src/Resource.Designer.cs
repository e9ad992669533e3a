#pragma warning disable 1591

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public partial class Resource {
        
        static Resource() {
            global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
        }
        
        public partial class Attribute {
            
            static Attribute() {
                global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
            }
        }
        
        public partial class Boolean {
            
            static Boolean() {
                global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
            }
        }
        
        public partial class Color {
            
            static Color() {
                global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
            }
        }
        
        public partial class Dimension {
            
            static Dimension() {
                global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
            }
        }
        
        public partial class Drawable {
            
            static Drawable() {
                global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
            }
        }
        
        public partial class Id {
            
            static Id() {
                global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
            }
        }
        
        public partial class Integer {
            
            static Integer() {
                global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
            }
        }
        
        public partial class Layout {
            
            static Layout() {
                global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
            }
        }
        
        public partial class Mipmap {
            
            static Mipmap() {
                global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
            }
        }
        
        public partial class String {
            
            static String() {
                global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
            }
        }
        
        public partial class Style {
            
            static Style() {
                global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
            }
        }
        
        public partial class Xml {
            
            static Xml() {
                global::Xamarin.Android.Binder.ResourceIdManager.UpdateIdValues();
            }
        }
    }
}
#pragma warning restore 1591
