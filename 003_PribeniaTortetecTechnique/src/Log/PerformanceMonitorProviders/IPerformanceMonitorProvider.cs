/*
 * Contract for the file and database performance providers, which store and query timing trees.
 */
using System;
using Pribenia.Tortetec.Technique.Log.ReadItems;
using System.Collections.Generic;
using Pribenia.Tortetec.Technique.Common;

namespace Pribenia.Tortetec.Technique.Log.PerformanceMonitorProviders
{
    internal interface IPerformanceMonitorProvider : IProvider
    {
        void Save(PerformanceLogItem item);

        List<ReadItems.PerformanceLogItem> Read(DateTime dtStart, DateTime dtEnd);

        /// <summary>
        /// Matches rows by parent id; the database version ignores both dates.
        /// </summary>
        List<ReadItems.PerformanceLogItem> ReadChilds(DateTime dtStart, DateTime dtEnd, string id);
    }
}
