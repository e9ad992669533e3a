/*
 * Shape that the verbose OData answer of the training list is read into.
 */
using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// The training list.
    /// </summary>
    public class TrainingData
    {
        public ODataResults<TrainingJsonItem> d { get; set; }
    }

    public class TrainingJsonItem
    {
        public int ID { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// SharePoint encodes the space in "Sequence Number" as _x0020_. The property keeps that
        /// spelling to match the JSON key.
        /// </summary>
        public int Sequence_x0020_Number { get; set; }
        public UrlValue RedirectURL { get; set; }
        public UrlValue IconURL { get; set; }
    }
}
