/*
 * Shape of the Acquipedia list's JSON answer, where d wraps results of AcquipediaJasonItem; this
 * one type serves the index, deleted-items, modified and per-item queries.
 */
using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// The ACQuipedia list (index, deleted items and bodies).
    /// </summary>
    public class AcquipediaData
    {
        public ODataResults<AcquipediaJasonItem> d { get; set; }
    }

    /// <summary>
    /// Property names match the service's column keys exactly, _x0020_ escapes included, so
    /// renaming one stops it binding.
    /// </summary>
    public class AcquipediaJasonItem
    {
        /// <summary>
        /// In answers to the index and deleted-items URLs, $select keeps only ID, Title and
        /// Modified, so the other properties stay null.
        /// </summary>
        public int ID { get; set; }
        public string Title { get; set; }
        public DateTime Modified { get; set; }
        public string Primary_x0020_Functional_x0020_A { get; set; }
        public string Definition { get; set; }
        public string General_x0020_Information_x002f_ { get; set; }
        public string Defense_x0020_Acquisition_x0020_ { get; set; }
        public string Communities0 { get; set; }
        public string Policies { get; set; }
        public string Templates_x0020_and_x0020_Tools { get; set; }
        public string Training_x0020_Resources0 { get; set; }
        public string Other_x0020_Resources { get; set; }
        public string External_x0020_Articles { get; set; }
        public string Statutes_x0020_and_x0020_Codes { get; set; }
        public MultiValue Special_x0020_Topics { get; set; }
        public string Secondary_x0020_Function_x0020_A { get; set; }
        public string Related_x0020_Article { get; set; }
    }
}
