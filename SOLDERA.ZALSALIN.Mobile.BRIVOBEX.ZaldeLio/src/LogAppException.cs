using System;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// Notes an error or event of the data layer as an AppException row.
    /// </summary>
    public static class LogAppException
    {
        /// <summary>
        /// 1 when the row was stored, otherwise -1. AppExceptionDB.SaveItemSync calls back here
        /// while its own lock is held, so nothing is stored then.
        /// </summary>
        public static int Add(string dbPath, string className, string message, string methodName, string details)
        {
            if (Constants.dblckIsAppExceptionSyncInProgress)
                return -1;
            try
            {
                using (AppExceptionDB db = new AppExceptionDB(dbPath))
                {
                    AppException item = new AppException();
                    item.TimeOccured = DateTime.Now.ToString("o");
                    item.ClassName = className;
                    item.Message = message;
                    item.MethodName = methodName;
                    item.Details = details;
                    return db.SaveItemSync(item);
                }
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }
}
