/*
 * Singleton container for the document-piece statuses, filled by IStatutPieceDataLoader through
 * RefObjectContainerBase. One property per status fetches its fixed entry by code with the base
 * Get. Each Est pair tests either a status object, or a code first resolved with Get, against that
 * property through IsEqualsAndNotNull. GetAllStatutExceptAbandonnee uses the same test to filter
 * the active list.
 */
using System.Linq;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionDematerialisation;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionDematerialisation
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Specified, typeof(IStatutPieceContainer))]
    public class StatutPieceContainer : RefObjectContainerBase<string, string, IStatutPiece>, IStatutPieceContainer
    {
        public StatutPieceContainer(RefObjectContainerRefresher refresher, IStatutPieceDataLoader dataLoader)
            : base(refresher, dataLoader)
        {
        }

        /// <summary>
        /// Each code read here must stay identical to the code yielded by
        /// StatutPieceDataLoader.GetData, or the property and the loaded entry no longer share a
        /// key.
        /// </summary>
        public IStatutPiece Abandonne
        {
            get
            {
                return Get("ABANDONNE");
            }
        }

        public IStatutPiece Conforme
        {
            get
            {
                return Get("CONFORME");
            }
        }

        public IStatutPiece EnAttente
        {
            get
            {
                return Get("EN_ATTENTE");
            }
        }

        public IStatutPiece Illisible
        {
            get
            {
                return Get("ILLISIBLE");
            }
        }

        public IStatutPiece Incomplet
        {
            get
            {
                return Get("INCOMPLET");
            }
        }

        public IStatutPiece NonConforme
        {
            get
            {
                return Get("NON_CONFORME");
            }
        }

        /// <summary>
        /// Takes the base GetAllActive result and drops every status for which EstAbandonne holds,
        /// meaning the one that matches Get("ABANDONNE"). ToList runs the filter once, so the
        /// caller gets a separate list rather than a query re-evaluated on each enumeration.
        /// Example: if GetAllActive returns the six statuses of StatutPieceDataLoader, five remain:
        /// EN_ATTENTE, ILLISIBLE, INCOMPLET, NON_CONFORME and CONFORME.
        /// </summary>
        public System.Collections.Generic.IList<IStatutPiece> GetAllStatutExceptAbandonnee()
        {
            return GetAllActive().Where(s => !EstAbandonne(s)).ToList();
        }

        public bool EstAbandonne(IStatutPiece montageDossierMode)
        {
            return IsEqualsAndNotNull(Abandonne, montageDossierMode);
        }

        /// <summary>
        /// Resolving the code first means a code string is judged by the entry it maps to, exactly
        /// as the object overload judges that entry. Every string overload below follows the same
        /// pattern.
        /// </summary>
        public bool EstAbandonne(string montageDossierModeCode)
        {
            return EstAbandonne(Get(montageDossierModeCode));
        }

        public bool EstConforme(IStatutPiece montageDossierMode)
        {
            return IsEqualsAndNotNull(Conforme, montageDossierMode);
        }

        public bool EstConforme(string montageDossierModeCode)
        {
            return EstConforme(Get(montageDossierModeCode));
        }

        public bool EstEnAttente(IStatutPiece montageDossierMode)
        {
            return IsEqualsAndNotNull(EnAttente, montageDossierMode);
        }

        public bool EstEnAttente(string montageDossierModeCode)
        {
            return EstEnAttente(Get(montageDossierModeCode));
        }

        public bool EstIllisible(IStatutPiece montageDossierMode)
        {
            return IsEqualsAndNotNull(Illisible, montageDossierMode);
        }

        public bool EstIllisible(string montageDossierModeCode)
        {
            return EstIllisible(Get(montageDossierModeCode));
        }

        public bool EstIncomplet(IStatutPiece montageDossierMode)
        {
            return IsEqualsAndNotNull(Incomplet, montageDossierMode);
        }

        public bool EstIncomplet(string montageDossierModeCode)
        {
            return EstIncomplet(Get(montageDossierModeCode));
        }

        public bool EstNonConforme(IStatutPiece montageDossierMode)
        {
            return IsEqualsAndNotNull(NonConforme, montageDossierMode);
        }

        public bool EstNonConforme(string montageDossierModeCode)
        {
            return EstNonConforme(Get(montageDossierModeCode));
        }
    }
}
