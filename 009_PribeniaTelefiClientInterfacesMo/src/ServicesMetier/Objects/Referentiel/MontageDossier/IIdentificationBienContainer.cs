/*
 * Disposable IRefObjectContainer of IdentificationBien entries that also exposes four designated
 * entries as properties. Each designated entry has a pair of Est… predicates. One overload takes
 * the entry object and the other takes its code string, so a caller holding only a stored code can
 * classify it the same way as a caller holding the object.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.MontageDossier
{
    public interface IIdentificationBienContainer : IRefObjectContainer<string, string, IIdentificationBien>, IDisposable
    {
        IIdentificationBien BienIdentifierRecherchePlaque { get; }

        IIdentificationBien BienIdentifier { get; }

        IIdentificationBien BienNonIdentifier { get; }

        IIdentificationBien BienIdentifierPartielement { get; }

        bool EstBienIdentifier(IIdentificationBien identificationBien);

        bool EstBienIdentifier(string identificationBienCode);

        bool EstBienIdentifierRecherchePlaque(IIdentificationBien identificationBien);

        bool EstBienIdentifierRecherchePlaque(string identificationBienCode);

        bool EstBienNonIdentifier(IIdentificationBien identificationBien);

        bool EstBienNonIdentifier(string identificationBienCode);
 
        bool EstBienIdentifierPartielement(IIdentificationBien identificationBien);

        bool EstBienIdentifierPartielement(string identificationBienCode);
    }
}
