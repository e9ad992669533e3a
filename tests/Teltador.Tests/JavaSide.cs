using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

namespace Teltador.Tests
{
	// The tests' part of the Java side: bodies that record what reached Java and answer with a given result.
	static class JavaSide
	{
		public static List<object[]> Record (string classNameSignature, object result = null)
		{
			var calls = new List<object[]> ();
			JavaHost.Register (classNameSignature, (self, args) => {
				calls.Add (args.Select (a => a is IntPtr h && h != IntPtr.Zero && JavaHost.ClassName (h) == "java/lang/String" ? JavaHost.Value<string> (h) : a).ToArray ());
				return result;
			});
			return calls;
		}
	}
}
