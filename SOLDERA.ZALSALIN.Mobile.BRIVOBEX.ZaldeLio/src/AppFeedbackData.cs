/*
 * Shape of the AppFeedback list's JSON answer: d wraps results of AppFeedbackJSONItem, each an ID
 * and Content.
 */
using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// The app feedback list.
    /// </summary>
    public class AppFeedbackData
    {
        public ODataResults<AppFeedbackJSONItem> d { get; set; }
    }

    public class AppFeedbackJSONItem
    {
        public int ID { get; set; }
        public string Content { get; set; }
    }
}
