/*
 * Wraps one optional TL3Tarification engine and exposes, through two interfaces, both user-facing
 * settings and values read from that engine. The engine is held in a private property whose only
 * setter is the explicit IMetaDonneesMoteurFinancierManipulateur member, so only code that holds
 * the manipulator view can attach or replace it. Duration and rate getters ask the engine each
 * time they are read. When no engine is attached they return 0, and the request and fees objects
 * return null. The remaining members are plain settings stored for the orchestration.
 */
using System.Collections.Generic;
using System.Diagnostics;

using Pribenia.Tortetec.Tarification;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    [DebuggerDisplay("MetaDonneesMoteurFinancier[AMoteurFinancierTarification='{AMoteurFinancierTarification}' / MontantTotal='{MontantTotal}' / DureeTotale='{DureeTotale}' / FraisDossierMontantTotal='{FraisDossierMontantTotal}' / TAEG='{TAEG}' / TEG='{TEG}' / TICA='{TICA}']")]
    public class MetaDonneesMoteurFinancier : IMetaDonneesMoteurFinancier, IMetaDonneesMoteurFinancierManipulateur
    {
        /// <summary>
        /// Sets the flags to false explicitly and gives VRIntermediairesAffichees an empty list, so
        /// readers can enumerate it without a null check unless a caller later assigns null.
        /// </summary>
        public MetaDonneesMoteurFinancier()
        {
            FraisDossierModifie = false;
            PeutCiblerTaux = false;
            TauxCible = false;
            VRIntermediairesAffichees = new List<int>();
        }
        #region IMetaDonneesMoteurFinancier Membres

        /// <summary>
        /// Every computed member below tests this first; it turns true as soon as an engine is
        /// assigned and false again if null is assigned.
        /// </summary>
        public bool AMoteurFinancierTarification
        {
            get { return MoteurFinancierTarification != null; }
        }

        public bool ConserverDureeTotale { get; set; }

        /// <summary>
        /// Read from the engine on every access, never cached; 0 both when no engine is attached
        /// and when the engine itself reports zero, so callers needing to tell these apart must
        /// check AMoteurFinancierTarification.
        /// </summary>
        public int DureeTotale
        {
            get
            {
                if (AMoteurFinancierTarification)
                {
                    return MoteurFinancierTarification.GetDureeTotale();
                }
                return 0;
            }
        }

        public int FraisDossierDebutPeriode { get; set; }

        public bool FraisDossierEcretement { get; set; }

        public int FraisDossierEtalementEnCours { get; set; }

        public int FraisDossierFinPeriode { get; set; }

        public bool FraisDossierModifie { get; set; }

        public double? FraisDossierMontantForfaitaireHT { get; set; }

        public double? FraisDossierMontantForfaitaireTTC { get; set; }

        public double? FraisDossierMontantMaximumHT { get; set; }

        public double? FraisDossierMontantMaximumTTC { get; set; }

        public double? FraisDossierMontantMinimumHT { get; set; }

        public double? FraisDossierMontantMinimumTTC { get; set; }

        public double FraisDossierMontantTotalHT { get; set; }

        public double FraisDossierMontantTotalTTC { get; set; }

        public double? FraisDossierTauxHT { get; set; }

        public double? FraisDossierTauxTTC { get; set; }

        public int LoyersOffertsEffectifs { get; set; }

        public double LoyersOffertsMontant { get; set; }

        public bool PalierCibleDuree { get; set; }

        public int PalierCibleIndex { get; set; }

        public bool PalierCibleMontant { get; set; }

        public bool PeutCiblerTaux { get; set; }

        public bool PeutDiffererLesErreurs { get; set; }

        /// <summary>
        /// Same pattern as DureeTotale: delegates to GetTaegMoyen on each read and falls back to 0
        /// without an engine.
        /// </summary>
        public double TAEG
        {
            get
            {
                if (AMoteurFinancierTarification)
                {
                    return MoteurFinancierTarification.GetTaegMoyen();
                }
                return 0;
            }
        }

        public bool TauxCible { get; set; }

        public double TEG
        {
            get
            {
                if (AMoteurFinancierTarification)
                {
                    return MoteurFinancierTarification.GetTegMoyen();
                }
                return 0;
            }
        }

        /// <summary>
        /// Delegates to GetTauxNominalMoyen, despite the property name, and falls back to 0 without
        /// an engine.
        /// </summary>
        public double TICA
        {
            get
            {
                if (AMoteurFinancierTarification)
                {
                    return MoteurFinancierTarification.GetTauxNominalMoyen();
                }
                return 0;
            }
        }

        public double? TL3SimuDeltaTaux { get; set; }

        public double TL3SimuMontantAReIntegrer { get; set; }

        /// <summary>
        /// Replaceable by callers, so the list set in the constructor is only the initial value and
        /// may be swapped or set to null.
        /// </summary>
        public IList<int> VRIntermediairesAffichees { get; set; }

        #endregion

        #region IMetaDonneesMoteurFinancierManipulateur Membres

        /// <summary>
        /// False when no engine is attached, because MoteurFinancierDemande then returns null; it
        /// is also false if the engine exists but its Demande is null.
        /// </summary>
        private bool AMoteurFinancierDemande
        {
            get { return MoteurFinancierDemande != null; }
        }

        bool IMetaDonneesMoteurFinancierManipulateur.AMoteurFinancierDemande
        {
            get { return AMoteurFinancierDemande; }
        }

        /// <summary>
        /// Same two-level test as AMoteurFinancierDemande, applied to the engine's FraisDossier.
        /// </summary>
        private bool AMoteurFinancierFraisDossier
        {
            get { return MoteurFinancierFraisDossier != null; }
        }

        bool IMetaDonneesMoteurFinancierManipulateur.AMoteurFinancierFraisDossier
        {
            get { return AMoteurFinancierFraisDossier; }
        }

        bool IMetaDonneesMoteurFinancierManipulateur.AMoteurFinancierTarification
        {
            get
            {
                return AMoteurFinancierTarification;
            }
        }

        TL3Demande IMetaDonneesMoteurFinancierManipulateur.MoteurFinancierDemande
        {
            get { return MoteurFinancierDemande; }
        }

        /// <summary>
        /// Read through the engine rather than stored, so it always reflects the current engine's
        /// Demande and changes when the engine is replaced.
        /// </summary>
        private TL3Demande MoteurFinancierDemande
        {
            get
            {
                if (AMoteurFinancierTarification)
                {
                    return MoteurFinancierTarification.Demande;
                }
                return null;
            }
        }

        TL3FraisDossier IMetaDonneesMoteurFinancierManipulateur.MoteurFinancierFraisDossier
        {
            get { return MoteurFinancierFraisDossier; }
        }

        private TL3FraisDossier MoteurFinancierFraisDossier
        {
            get
            {
                if (AMoteurFinancierTarification)
                {
                    return MoteurFinancierTarification.FraisDossier;
                }

                return null;
            }
        }

        /// <summary>
        /// The only way to set the engine. Assigning null makes every derived getter fall back to 0
        /// or null, as traced above.
        /// </summary>
        TL3Tarification IMetaDonneesMoteurFinancierManipulateur.MoteurFinancierTarification
        {
            get
            {
                return MoteurFinancierTarification;
            }
            set
            {
                MoteurFinancierTarification = value;
            }
        }

        /// <summary>
        /// Private so that the public IMetaDonneesMoteurFinancier view cannot reach the engine;
        /// only the explicit manipulator members expose it.
        /// </summary>
        private TL3Tarification MoteurFinancierTarification { get; set; }

        #endregion
    }
}
