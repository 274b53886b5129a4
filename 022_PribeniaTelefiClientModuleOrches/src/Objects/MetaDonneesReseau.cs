/*
 * Holds the selected network and related flags for the pricing context, with AReseau derived from
 * whether a network is set. DateDemandeAffectationProduction is a non-nullable DateTime, so it
 * reads DateTime.MinValue until assigned.
 */
using System;
using System.Diagnostics;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    [DebuggerDisplay("MetaDonneesReseau[AReseau='{AReseau}' / Reseau='{Reseau}' / EstReseauForce='{EstReseauForce}' ]")]
    public class MetaDonneesReseau : IMetaDonneesReseau
    {
        #region IMetaDonneesReseau Membres

        /// <summary>
        /// Computed on each read from Reseau, so it cannot disagree with it.
        /// </summary>
        public bool AReseau
        {
            get { return Reseau != null; }
        }

        public DateTime DateDemandeAffectationProduction { get; set; }

        /// <summary>
        /// Stored independently of Reseau; it can be true while Reseau is null.
        /// </summary>
        public bool EstReseauForce { get; set; }

        public IReseau Reseau { get; set; }

        public bool EstApporteurNonAssocieReseauMarque { get; set; }

        #endregion
    }
}
