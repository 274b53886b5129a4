using System;
using Pribenia.Tortetec.Financier;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageVentilationApport
{
    /// <summary>
    /// Splits the down payment between an amount a subclass chooses to maximise and the other
    /// amount. The down payment returned by the split is never kept; the current one always is.
    /// </summary>
    public abstract class GestionnaireVentilationApportMontantAMaximiser : GestionnaireVentilationApportBase
    {
        protected GestionnaireVentilationApportMontantAMaximiser(IReferentielRepository referentielRepository,
            TaxeCalculateur taxeCalculateur,
            Arrondisseur arrondisseur,
            TauxCalculateur tauxCalculateur)
            : base(referentielRepository, taxeCalculateur, arrondisseur, tauxCalculateur)
        {
        }

        protected override bool DoitAjusterVentilationMontantApport(IDemande demande, PropertyChangerResult result,
            out double? montantApport, out double? montantDepotGarantie, out double? montantPremierLoyer)
        {
            montantApport = montantDepotGarantie = montantPremierLoyer = null;

            // No adjustment while the first rent already reaches its minimum. A null on either
            // side makes the comparison false, so the adjustment then goes ahead.
            if (demande.Tarif.MontantPremierLoyerTTC >= demande.MetaDonneesVentilationApport.MontantPremierLoyerTTCMinimum)
                return false;

            // On calcule les montants avec le nouveau premier loyer
            GetMontantsAvecNouveauMontantPremierLoyer(demande.Tarif.MontantApportTTC, demande.Tarif.MontantDepotDeGarantie, demande.MetaDonneesVentilationApport.MontantPremierLoyerTTCMinimum, out montantApport, out montantDepotGarantie,
                out montantPremierLoyer);

            // Example: down payment 1000 and first-rent minimum 300 give first rent 300 and
            // deposit 700. With a down payment of 200 the deposit floors at 0 while the first rent
            // stays 300.
            return true;
        }

        protected override void GetMontantsAvecNouveauMontantDepotGarantie(double? montantApportCourant,
            double? montantDepotGarantieCourant, double? montantPremierLoyerCourant, out double? montantApport,
            out double? montantDepotGarantie, out double? montantPremierLoyer)
        {
            montantApport = montantApportCourant;
            montantDepotGarantie = montantDepotGarantieCourant;

            if (montantApport != null)
            {
                // The first rent takes what is left of the down payment after the deposit, never
                // below 0. A null deposit counts as 0.
                montantPremierLoyer = Math.Max(montantApport.GetValueOrDefault(0) - montantDepotGarantie.GetValueOrDefault(0), 0);
            }
            else
            {
                montantPremierLoyer = null;
            }
        }

        protected override void GetMontantsAvecNouveauMontantPremierLoyer(double? montantApportCourant,
            double? montantDepotGarantieCourant, double? montantPremierLoyerCourant, out double? montantApport,
            out double? montantDepotGarantie, out double? montantPremierLoyer)
        {
            montantApport = montantApportCourant;
            montantPremierLoyer = montantPremierLoyerCourant;

            if (montantApport != null)
            {
                // The deposit takes what is left after the first rent, floored at 0, so the first
                // rent can exceed the down payment.
                montantDepotGarantie = Math.Max(montantApport.GetValueOrDefault(0) - montantPremierLoyer.GetValueOrDefault(0), 0);
            }
            else
            {
                montantDepotGarantie = null;
            }
        }

        /// <summary>
        /// Sealed so that subclasses only choose the order through
        /// VentileMontantApportAvecMaximisation. When minimums or maximums bind, the deposit plus
        /// the first rent can differ from the down payment kept here.
        /// </summary>
        protected sealed override void VentileMontantApport(double? montantApportCourant,
            double? montantDepotGarantieCourant,
            double? montantDepotGarantieMinimum, double? montantDepotGarantieMaximum, double? montantPremierLoyerCourant,
            double? montantPremierLoyerMinimum, double? montantPremierLoyerMaximum,
            out double? montantApport, out double? montantDepotGarantie, out double? montantPremierLoyer)
        {
            double? montantApportMax;

            VentileMontantApportAvecMaximisation(montantApportCourant, montantDepotGarantieCourant, montantDepotGarantieMinimum, montantDepotGarantieMaximum, montantPremierLoyerCourant, montantPremierLoyerMinimum, montantPremierLoyerMaximum,
                out montantApportMax, out montantDepotGarantie, out montantPremierLoyer);

            // On force le montant dans tous les cas
            montantApport = montantApportCourant;
        }

        /// <summary>
        /// Implementations pick which amount is maximised by the order of the minimum and maximum
        /// arguments they pass to VentileMontantAvecMaximisation.
        /// </summary>
        protected abstract void VentileMontantApportAvecMaximisation(double? montantApportCourant,
            double? montantDepotGarantieCourant,
            double? montantDepotGarantieMinimum, double? montantDepotGarantieMaximum, double? montantPremierLoyerCourant,
            double? montantPremierLoyerMinimum, double? montantPremierLoyerMaximum,
            out double? montantApport, out double? montantDepotGarantie, out double? montantPremierLoyer);

        /// <summary>
        /// Ventile les montants comme dans la requête JEIP : les 2 montants ne peuvent pas dépasser leur maximum, et sont au moins à leur minimum.
        /// Si un des montants dépasse son maximum, on assigne le surplus à l'autre montant.
        /// Il est possible de ventiler les montants dans le même ordre (montant à maximiser en premier) ou dans l'ordre inverse (montant à maximiser en deuxième).
        /// </summary>
        /// <param name="montantAVentilerEntree">Le montant duquel on distribue le surplus éventuel</param>
        /// <param name="montantMinimumPourMontantAMaximiser">Le montant minimum pour le montant que l'on veut maximiser</param>
        /// <param name="montantMaximumPourMontantAMaximiser">Le montant maximum pour le montant que l'on veut maximiser</param>
        /// <param name="montantMinimumPourAutreMontant">Le montant minimum pour le deuxième montant</param>
        /// <param name="montantMaximumPourAutreMontant">Le montant maximum pour le deuxième montant</param>
        protected void VentileMontantAvecMaximisation(double? montantAVentilerEntree, double? montantMinimumPourMontantAMaximiser, double? montantMaximumPourMontantAMaximiser,
            double? montantMinimumPourAutreMontant, double? montantMaximumPourAutreMontant,
            out double? montantAVentilerSortie, out double? montantAMaximiser, out double? montantAutre)
        {
            montantAutre = montantAMaximiser = montantAVentilerSortie = null;

            if (montantAVentilerEntree == null)
                return;

            // Example: 1000 to split, the maximised amount in 100–600 and the other in 50–200. The
            // margin is 850, so the maximised amount caps at 600. The other gets 400, then caps at
            // 200, and the output becomes 800.
            montantAVentilerSortie = montantAVentilerEntree.Value;

            // On regarde si l'on dépasse les minimums
            double marge = montantAVentilerSortie.GetValueOrDefault(0) - montantMinimumPourMontantAMaximiser.GetValueOrDefault(0) - montantMinimumPourAutreMontant.GetValueOrDefault(0);

            // On n'atteint pas les minimums souhaités
            if (marge < 0)
            {
                // On se place aux minimums
                montantAMaximiser = montantMinimumPourMontantAMaximiser;
                montantAutre = montantMinimumPourAutreMontant;
                // Below the minimums the output is raised to their sum, e.g. 100 with minimums 100
                // and 50 gives 150. A null minimum makes the output null here.
                montantAVentilerSortie = montantAMaximiser + montantAutre;
            }
            else
            {
                // On a une marge
                // On regarde si le montant à maximiser peut absorber la marge sans atteindre son maximum
                if (montantMaximumPourMontantAMaximiser == null || marge + montantMinimumPourMontantAMaximiser.GetValueOrDefault(0) < montantMaximumPourMontantAMaximiser)
                {
                    // Le premier montant peut accepter la marge
                    montantAMaximiser = marge + montantMinimumPourMontantAMaximiser.GetValueOrDefault(0);
                    montantAutre = montantMinimumPourAutreMontant;
                }
                else
                {
                    // Le montant à maximiser est placé à son maximum, le reste va à l'autre montant
                    montantAMaximiser = montantMaximumPourMontantAMaximiser;
                    // Taken from the whole input, not the margin. Reaching this branch means input
                    // minus this maximum is at least the other minimum.
                    montantAutre = montantAVentilerEntree.Value - montantMaximumPourMontantAMaximiser;
                }
            }

            // On regarde si le montant en deuxième position dépasse son maximum
            if (montantAutre > montantMaximumPourAutreMontant)
            {
                // A null maximum for the other amount makes the comparison false, so no cap
                // applies. Otherwise the output shrinks to match the cap.
                montantAutre = montantMaximumPourAutreMontant;
                montantAVentilerSortie = montantAMaximiser + montantAutre;
            }
        }
    }
}
