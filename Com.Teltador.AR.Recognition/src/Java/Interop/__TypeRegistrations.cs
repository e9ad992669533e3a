/*
 * Registers a resolver with the Java interop TypeManager so that Java class names in the
 * com/teltador/ar/recognition/data package map to managed types, building that package's mapping
 * table on the first lookup.
 */
using System;
using System.Linq;
using Java.Interop;

namespace Java.Interop {

	internal class __TypeRegistrations {

		static string[] package_com_teltador_ar_recognition_data_mappings;

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{"com/teltador/ar/recognition/data"},
					new System.Converter<string, Type>[]{new System.Converter<string, Type>(lookup_com_teltador_ar_recognition_data_package)}
			);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string t = TypeManager.LookupTypeMapping (mappings, javaType);
			// Returns null when no mapping matches; otherwise Type.GetType resolves the managed
			// type name.
			if (t == null) return null; else return Type.GetType (t);
		}


		static Type lookup_com_teltador_ar_recognition_data_package (string klass)
		{
			// The table is built on the first lookup and reused after that.
			if (package_com_teltador_ar_recognition_data_mappings == null) {
				package_com_teltador_ar_recognition_data_mappings = new string[] {"com/teltador/ar/recognition/data/IMarkerProgressListener$Ref:Com.Teltador.AR.Recognition.Data.MarkerProgressListenerRef"};
			}
			return Lookup (package_com_teltador_ar_recognition_data_mappings, klass);
		}
	}
}
