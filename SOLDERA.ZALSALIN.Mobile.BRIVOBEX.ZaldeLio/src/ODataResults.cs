using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// The "d" object of a SharePoint verbose OData answer: {"d":{"results":[...]}}.
    /// </summary>
    public class ODataResults<T>
    {
        public T[] results { get; set; }
    }

    /// <summary>
    /// A lookup field, e.g. {"Title": "Fort Belvoir, VA"}.
    /// </summary>
    public class LookupValue
    {
        public string Title { get; set; }
    }

    /// <summary>
    /// A URL field: {"Url": ...}.
    /// </summary>
    public class UrlValue
    {
        public string Url { get; set; }
    }

    /// <summary>
    /// A multi-choice field: {"results": [...]}.
    /// </summary>
    public class MultiValue
    {
        public string[] results { get; set; }
    }
}
