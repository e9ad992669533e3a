/*
 * Add accepts a module name, an exception and optional extra text, and its empty body records
 * nothing.
 */
using System;
using Android.Util;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
	public static class LogAppException
	{
		public static void Add(string Module, Exception ExceptionObject, string AdditionalInformation = null)
		{
		}
	}
}
