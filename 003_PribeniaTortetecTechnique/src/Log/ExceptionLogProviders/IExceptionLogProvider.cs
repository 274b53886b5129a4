/*
 * Contract for exception-log back ends: Write stores one error with criticity, code, source, stack
 * trace and login; Read returns entries between two dates.
 */
using System;
using Pribenia.Tortetec.Technique.Log.ReadItems;
using System.Collections.Generic;
using Pribenia.Tortetec.Technique.Common;
namespace Pribenia.Tortetec.Technique.Log.ExceptionLogProviders
{
    internal interface IExceptionLogProvider : IProvider
    {
        void Write(Criticity criticity, int errCode, string message, string source, string stackTrace, string login, string idApplicatif);

        List<ExceptionLogItem> Read(DateTime dtStart, DateTime dtEnd);
    }
}
