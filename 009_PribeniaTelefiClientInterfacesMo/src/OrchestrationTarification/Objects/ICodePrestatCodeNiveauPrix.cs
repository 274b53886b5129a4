/*
 * Declares a read-only pair of a service code and a price level code.
 */
namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    public interface ICodePrestatCodeNiveauPrix
    {
        string CodeNiveauPrix { get;  }
        string CodePrestation { get;  }
    }
}
