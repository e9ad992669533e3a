using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// An item of the course schedule API (a bare array).
    /// </summary>
    public class ScheduleJson
    {
        public int id { get; set; }
        public string course { get; set; }
        public DateTime startDate { get; set; }
        public DateTime endDate { get; set; }
        public string room { get; set; }
        public string building { get; set; }
        public string location { get; set; }
    }
}
