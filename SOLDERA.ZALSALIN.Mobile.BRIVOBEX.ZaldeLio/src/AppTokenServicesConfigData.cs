/*
 * Shape of the AppTokenServicesConfig list's JSON answer: d wraps results, and each pairs a Title
 * with a RESTURL string.
 */
using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// The token and service configuration list.
    /// </summary>
    public class AppTokenServicesConfigData
    {
        public ODataResults<AppTokenServicesConfigJSONItem> d { get; set; }
    }

    public class AppTokenServicesConfigJSONItem
    {
        public int ID { get; set; }
        public string Title { get; set; }
        public string RESTURL { get; set; }
    }
}
