/*
 * Shape of the Classrooms list's JSON answer: d wraps results of ClassroomsListItem.
 */
using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// The classrooms list.
    /// </summary>
    public class CData
    {
        public ODataResults<ClassroomsListItem> d { get; set; }
    }

    public class ClassroomsListItem
    {
        /// <summary>
        /// ID arrives as a string here, while Classroom.ID is an int.
        /// </summary>
        public string ID { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Building and Location are lookup objects.
        /// </summary>
        public LookupValue Building { get; set; }
        public LookupValue Location { get; set; }
    }
}
