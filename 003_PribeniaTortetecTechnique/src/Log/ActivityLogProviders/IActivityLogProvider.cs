/*
 * Contract for activity-log back ends: Write records a client's action and object, reporting
 * success; Read returns entries between two dates.
 */
using System;
using Pribenia.Tortetec.Technique.Log.ReadItems;
using System.Collections.Generic;
using Pribenia.Tortetec.Technique.Common;

namespace Pribenia.Tortetec.Technique.Log.ActivityLogProviders
{
    internal interface IActivityLogProvider : IProvider
    {
        bool Write(string clientId, string action, object obj, string IdApplicatif);

        List<ActivityLogItem> Read(DateTime dtStart, DateTime dtEnd);
    }
}
