/*
 * Reports whether airplane mode is on by reading the global Android setting through
 * ZaldeLioConstants.ApplicationContext, which must be assigned first; any error while reading it
 * gives false.
 */
using Android.Content;
using Android.Provider;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    public static class Reachability
    {
        public static bool IsAirplaneModeOn()
        {
            bool isEnabled = false;
            try
            {
                isEnabled = Settings.Global.GetInt(ZaldeLioConstants.ApplicationContext.ContentResolver, Settings.Global.AirplaneModeOn, 0) != 0;
            }
            catch (System.Exception)
            {

            }

            return isEnabled;
        }
    }
}
