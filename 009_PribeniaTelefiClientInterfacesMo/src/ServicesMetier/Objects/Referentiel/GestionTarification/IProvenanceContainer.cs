/*
 * Declares the provenance container with four named entries, Agence, Apporteur, Web and
 * WebVendeur, and for each a pair of checks taking the entry or its string code. Web and
 * WebVendeur are distinct entries with separate checks.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    public interface IProvenanceContainer : IRefObjectContainer<string, string, IProvenance>
    {
        IProvenance Agence { get; }
        IProvenance Apporteur { get; }
        IProvenance Web { get; }
        IProvenance WebVendeur { get; }
        bool EstAgence(IProvenance provenance);
        bool EstAgence(string provenanceCode);
        bool EstApporteur(IProvenance provenance);
        bool EstApporteur(string provenanceCode);
        bool EstWeb(IProvenance provenance);
        bool EstWeb(string provenanceCode);
        bool EstWebVendeur(IProvenance provenance);
        bool EstWebVendeur(string provenanceCode);
    }
}
