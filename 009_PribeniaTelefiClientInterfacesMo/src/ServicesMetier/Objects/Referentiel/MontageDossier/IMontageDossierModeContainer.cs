/*
 * Disposable IRefObjectContainer of MontageDossier mode entries that also exposes eight designated
 * modes. These are Anonyme, Concession, two PourLeCompteDe variants (Libre and Limite) and four
 * CanalAcquisition variants (Interne, WebDirect, WebIndirect and Derogatoire). Each designated
 * mode has a matching pair of Est… predicates. One overload takes the mode object and the other
 * takes its code string, so a stored code can be tested without first resolving it to an object
 * through the container.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.MontageDossier
{
    public interface IMontageDossierModeContainer : IRefObjectContainer<string, string, IMontageDossierMode>, IDisposable
    {
        /// <summary>
        /// These eight properties are the reference instances that the Est… predicates below test
        /// against. Adding a mode means adding a property here and both predicate overloads.
        /// </summary>
        IMontageDossierMode ModeAnonyme { get; }

        IMontageDossierMode ModeConcession { get; }

        IMontageDossierMode ModePourLeCompteDeLibre { get; }

        IMontageDossierMode ModePourLeCompteDeLimite { get; }

        IMontageDossierMode ModePourLeCompteDUnCanalAcquisitionInterne { get; }

        IMontageDossierMode ModePourLeCompteDUnCanalAcquisitionWebDirect { get; }

        IMontageDossierMode ModePourLeCompteDUnCanalAcquisitionWebIndirect { get; }

        IMontageDossierMode ModePourLeCompteDUnCanalAcquisitionDerogatoire { get; }

        bool EstModeAnonyme(IMontageDossierMode montageDossierMode);

        bool EstModeAnonyme(string montageDossierModeCode);

        bool EstModeConcession(IMontageDossierMode montageDossierMode);

        bool EstModeConcession(string montageDossierModeCode);

        bool EstModePourLeCompteDeLibre(IMontageDossierMode montageDossierMode);

        bool EstModePourLeCompteDeLibre(string montageDossierModeCode);

        bool EstModePourLeCompteDeLimite(IMontageDossierMode montageDossierMode);

        bool EstModePourLeCompteDeLimite(string montageDossierModeCode);

        bool EstModePourLeCompteDUnCanalAcquisitionInterne(IMontageDossierMode montageDossierMode);

        bool EstModePourLeCompteDUnCanalAcquisitionInterne(string montageDossierModeCode);

        bool EstModePourLeCompteDUnCanalAcquisitionWebDirect(IMontageDossierMode montageDossierMode);

        bool EstModePourLeCompteDUnCanalAcquisitionWebDirect(string montageDossierModeCode);

        bool EstModePourLeCompteDUnCanalAcquisitionWebIndirect(IMontageDossierMode montageDossierMode);

        bool EstModePourLeCompteDUnCanalAcquisitionWebIndirect(string montageDossierModeCode);

        bool EstModePourLeCompteDUnCanalAcquisitionDerogatoire(IMontageDossierMode montageDossierMode);

        bool EstModePourLeCompteDUnCanalAcquisitionDerogatoire(string montageDossierModeCode);
    }
}
