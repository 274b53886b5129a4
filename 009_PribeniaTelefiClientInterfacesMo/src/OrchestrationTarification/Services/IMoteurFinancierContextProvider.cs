/*
 * Gives the financial engine the current IDemande and the level-3 pricing, which is returned as a
 * plain object the caller must cast.
 */
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services
{
    public interface IMoteurFinancierContextProvider
    {
        IDemande Demande { get; }

        object GetTarificationDeNiveau3();
    }
}
