/*
 * Declares a code/label pair; the constraint I : ICodeLibelle<I> makes an implementation X be
 * equatable and comparable to X itself.
 */
using System;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    public interface ICodeLibelle<I> : IEquatable<I>, IComparable<I> where I : ICodeLibelle<I>
    {
        string Code { get;  }

        string Libelle { get;  }
    }
}
