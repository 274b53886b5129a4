/*
 * Event arguments that carry one PropertyChangerResult, exposed as a readonly field set once by
 * the constructor.
 */
using System;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services
{
    public class OrchestrateurResultEventArgs:EventArgs
    {
        public readonly PropertyChangerResult Result;

        public OrchestrateurResultEventArgs(PropertyChangerResult result)
        {
            Result = result;
        }
    }
}
