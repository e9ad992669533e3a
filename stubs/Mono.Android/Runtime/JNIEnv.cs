// Stands in for Xamarin.Android's Android.Runtime.JNIEnv: class, method and field IDs, strings, arrays, object creation
// and method calls, all served by the JavaHost handle table.
using System;

namespace Android.Runtime
{
	public static unsafe class JNIEnv
	{
		public static IntPtr FindClass (string classname)
		{
			return JavaHost.Class (classname);
		}

		public static IntPtr FindClass (string className, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (className);
			return cachedJniClassHandle;
		}

		/// <summary>
		/// Nothing is looked up here: each call mints an ID recording the class, name and
		/// signature, so a member the class lacks still gets an ID, where JNI throws
		/// NoSuchMethodError or NoSuchFieldError.
		/// </summary>
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => JavaHost.Member (kls, name, signature);
		public static IntPtr GetStaticMethodID (IntPtr jclass, string name, string sig) => JavaHost.Member (jclass, name, sig);
		public static IntPtr GetFieldID (IntPtr jclass, string name, string sig) => JavaHost.Member (jclass, name, sig);
		public static IntPtr GetStaticFieldID (IntPtr jclass, string name, string sig) => JavaHost.Member (jclass, name, sig);

		public static IntPtr GetObjectClass (IntPtr jobject) => FindClass (JavaHost.ClassName (jobject));

		// A reference is the object's own handle; objects stay in the table for the life of the process.
		public static IntPtr NewGlobalRef (IntPtr jobject) => jobject;
		public static void DeleteGlobalRef (IntPtr jobject) {}
		public static void DeleteLocalRef (IntPtr jobject) {}

		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => JavaHost.IsInstanceOf (obj, clazz);
		public static string GetClassNameFromInstance (IntPtr jobject) => JavaHost.ClassName (jobject).Replace ('/', '.');

		public static IntPtr NewString (string text) => text == null ? IntPtr.Zero : JavaHost.New ("java/lang/String", text);
		/// <summary>
		/// The transfer argument is ignored, so no reference is released; Xamarin.Android's
		/// GetString deletes the local reference when given TransferLocalRef.
		/// </summary>
		public static string GetString (IntPtr value, JniHandleOwnership transfer) => JavaHost.StringValue (value);
		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		public static IntPtr NewArray<T> (T[] array) => JavaHost.NewArray (array);
		public static void CopyArray<T> (IntPtr src, T[] dest) => JavaHost.CopyArray (src, dest);
		public static void CopyArray<T> (T[] src, IntPtr dest) => JavaHost.CopyArray (src, dest);

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			// Here too transfer is ignored and the handle is kept, while Xamarin.Android uses it
			// to release the reference; elements are converted one by one into a new array of
			// element_type.
			return array_ptr == IntPtr.Zero ? null : JavaHost.GetArray (array_ptr, element_type);
		}

		static IntPtr Create (string className, string ctorSignature, object[] args)
		{
			IntPtr h = JavaHost.Allocate (className);
			JavaHost.Call (h, className, "<init>", ctorSignature, false, args);
			return h;
		}

		static IntPtr Create (Type type, string ctorSignature, object[] args)
		{
			IntPtr h = JavaHost.Allocate (type);
			JavaHost.Call (h, JavaHost.ClassName (h), "<init>", ctorSignature, true, args);
			return h;
		}

		static object[] Args (string signature, JValue[] parms)
		{
			fixed (JValue* p = parms)
				return JavaHost.Decode (signature, p);
		}

		// The Java constructor runs in StartCreateInstance; FinishCreateInstance has nothing left to do.
		public static IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature, params JValue[] constructorParameters)
			=> Create (jniClassName, jniCtorSignature, Args (jniCtorSignature, constructorParameters));
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, JValue* constructorParameters)
			=> Create (type, jniCtorSignature, JavaHost.Decode (jniCtorSignature, constructorParameters));
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] constructorParameters)
			=> Create (type, jniCtorSignature, Args (jniCtorSignature, constructorParameters));

		/// <summary>
		/// jniClass is ignored here, and the class recorded when constructorId was minted is built
		/// instead, while JNI's NewObject builds an instance of the class it is passed.
		/// </summary>
		public static IntPtr StartCreateInstance (IntPtr jniClass, IntPtr constructorId, JValue* constructorParameters)
		{
			var m = JavaHost.MemberOf (constructorId);
			return Create (m.Class, m.Signature, JavaHost.Decode (m.Signature, constructorParameters));
		}

		public static IntPtr StartCreateInstance (IntPtr jniClass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			fixed (JValue* p = constructorParameters)
				return StartCreateInstance (jniClass, constructorId, p);
		}

		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, JValue* constructorParameters) {}
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) {}
		public static void FinishCreateInstance (IntPtr instance, IntPtr jniClass, IntPtr constructorId, JValue* constructorParameters) {}
		public static void FinishCreateInstance (IntPtr instance, IntPtr jniClass, IntPtr constructorId, params JValue[] constructorParameters) {}

		static object Call (IntPtr self, IntPtr jclass, IntPtr jmethod, bool isVirtual, JValue* parms)
		{
			var m = JavaHost.MemberOf (jmethod);
			string className = jclass == IntPtr.Zero ? m.Class : JavaHost.ClassValue (jclass);
			return JavaHost.Call (self, className, m.Name, m.Signature, isVirtual, JavaHost.Decode (m.Signature, parms));
		}

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod) => Call (jobject, IntPtr.Zero, jmethod, true, null);
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Call (jobject, IntPtr.Zero, jmethod, true, parms);
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => (bool) Call (jobject, IntPtr.Zero, jmethod, true, null);
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => (bool) Call (jobject, IntPtr.Zero, jmethod, true, parms);
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod) => (int) Call (jobject, IntPtr.Zero, jmethod, true, null);
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => (IntPtr) Call (jobject, IntPtr.Zero, jmethod, true, null);
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => (IntPtr) Call (jobject, IntPtr.Zero, jmethod, true, parms);

		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => Call (jobject, jclass, jmethod, false, null);
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Call (jobject, jclass, jmethod, false, parms);
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => (bool) Call (jobject, jclass, jmethod, false, null);
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (bool) Call (jobject, jclass, jmethod, false, parms);
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => (int) Call (jobject, jclass, jmethod, false, null);
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => (IntPtr) Call (jobject, jclass, jmethod, false, null);
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (IntPtr) Call (jobject, jclass, jmethod, false, parms);

		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod) => Call (jclass, jclass, jmethod, false, null);
		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => Call (jclass, jclass, jmethod, false, parms);
		public static bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod) => (bool) Call (jclass, jclass, jmethod, false, null);
		public static float CallStaticFloatMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => (float) Call (jclass, jclass, jmethod, false, parms);
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod) => (IntPtr) Call (jclass, jclass, jmethod, false, null);
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => (IntPtr) Call (jclass, jclass, jmethod, false, parms);

		static object Field (IntPtr holder, IntPtr jfieldID)
		{
			var m = JavaHost.MemberOf (jfieldID);
			return JavaHost.GetField (holder, m.Name, m.Signature);
		}

		static void SetField (IntPtr holder, IntPtr jfieldID, object val) => JavaHost.SetField (holder, JavaHost.MemberOf (jfieldID).Name, val);

		public static IntPtr GetObjectField (IntPtr jobject, IntPtr jfieldID) => (IntPtr) Field (jobject, jfieldID);
		public static void SetField (IntPtr jobject, IntPtr jfieldID, IntPtr val) => SetField (jobject, jfieldID, (object) val);
		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID) => (IntPtr) Field (jclass, jfieldID);
		public static int GetStaticIntField (IntPtr jclass, IntPtr jfieldID) => (int) Field (jclass, jfieldID);
		public static bool GetStaticBooleanField (IntPtr jclass, IntPtr jfieldID) => (bool) Field (jclass, jfieldID);
		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, int val) => SetField (jclass, jfieldID, (object) val);
		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, bool val) => SetField (jclass, jfieldID, (object) val);
	}
}
