using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;
using System.IO;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    public static class AppDB
    {
        /// <summary>
        /// Copies the bundled "zaldelio.db" asset to DBPath when the file is missing or when
        /// overwrite is asked for. The non-short-circuit | evaluates both sides; the result is the
        /// same.
        /// </summary>
        public static void CopyDB(bool OverwriteDB = false)
        {
            try
            {
                if (!System.IO.File.Exists(ZaldeLioConstants.DBPath) | OverwriteDB)
                    using (var br = new BinaryReader(Android.App.Application.Context.Assets.Open("zaldelio.db")))
                    {
                        // FileMode.Create truncates an existing database, so local data is
                        // replaced.
                        using (var bw = new BinaryWriter(new FileStream(ZaldeLioConstants.DBPath, System.IO.FileMode.Create)))
                        {
                            byte[] buffer = new byte[2048];
                            int length = 0;
                            while ((length = br.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                bw.Write(buffer, 0, length);
                            }
                        }
                    }
            }
            catch (System.Exception)
            {
                // Copy failures are passed on to the caller, and a partly written file can remain.
                throw;
            }
        }
    }
}
