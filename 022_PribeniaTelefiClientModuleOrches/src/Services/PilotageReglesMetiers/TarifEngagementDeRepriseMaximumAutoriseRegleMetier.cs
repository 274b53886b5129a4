/*
 * Checks that the buy-back amount of a management-company commitment does not exceed the
 * personalised future-value buy-back amount in the demand's commitment metadata, raising TEL_126
 * with that ceiling. EstApplicable turns the rule off when either tolerance feature is active.
 * Otherwise it requires a positive duration, a known model, a commitment with a PREVAR amount and
 * a quotation response, a buy-back mileage, and the personalised amount. EstValide rounds both
 * amounts with the injected Arrondisseur before comparing them.
 */
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;
using System;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Specific, typeof(IRegleMetier))]
    public class TarifEngagementDeRepriseMaximumAutoriseRegleMetier : RegleMetierBase
    {
        private readonly Arrondisseur Arrondisseur;
        public TarifEngagementDeRepriseMaximumAutoriseRegleMetier(IReferentielRepository referentielRepository, Arrondisseur arrondisseur)
            : base(referentielRepository, r => r.Erreurs.TEL_126)
        {

            // The rounder is required because EstValide calls it on every check, so a null one is
            // rejected at construction.
            if(null == arrondisseur)
            {
                throw new ArgumentNullException("arrondisseur");
            }
            this.Arrondisseur = arrondisseur;
           
        }

        protected override bool EstApplicable(IDemande demande)
        {
            // When either tolerance feature is switched on, this strict ceiling does not apply at
            // all.
            if (ReferentielRepository.ParametreContainer.EstFonctionnaliteActive(FonctionnaliteActiveeParBooleen.ToleranceValeurRepriseSocieteGestion)
            || ReferentielRepository.ParametreContainer.EstFonctionnaliteActive(FonctionnaliteActiveeParBooleen.ToleranceValeurRepriseSocieteGestionAgence))
            {
                return false;
            }

            if (demande.DureeSouhaitee.GetValueOrDefault(0) > 0 || demande.Tarif.Duree.GetValueOrDefault(0) > 0)
            {
                if (demande.Bien.AModeleReferentiel && !ReferentielRepository.Modeles.EstModeleNonTrouver(demande.Bien.Marque, demande.Bien.Gamme, demande.Bien.Modele)
                    && demande.Tarif.EngagementDeReprise != null)
                {
                    if (demande.Tarif.EngagementDeReprise.MontantReprisePrevar.HasValue
                        && demande.Tarif.EngagementDeReprise.ReponseCotation != null)
                    {
                        if (demande.Tarif.EngagementDeReprise.KilometrageReprise.HasValue
                            && ReferentielRepository.TypesEngagementRepriseRepository.EstRepriseSocieteGestion(demande.Tarif.TypeEngagementReprise)
                            && demande.MetaDonneesEngagementReprise != null)
                        {
                            // EstValide and GetFormatArgs read .Value on this amount, so this test
                            // is what keeps them from throwing.
                            if (demande.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturePersoSocieteGestionTtc.HasValue)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        protected override bool EstValide(IDemande demande)
        {
            // The amount checked is Tarif.MontantRepriseTTC, not the MontantReprisePrevar tested
            // in EstApplicable. ArrondisParDefaut returns a nullable here.
            double? montantPrevarArrondi = this.Arrondisseur.ArrondisParDefaut(demande.Tarif.MontantRepriseTTC);

            double? montantPersonnaliseRepriseEnValeurFutureArrondi = new double?(this.Arrondisseur.ArrondisParDefaut(demande.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturePersoSocieteGestionTtc.Value));
            // Both sides are rounded the same way before comparing. A null rounded tariff amount
            // makes the lifted comparison false, so the rule fails.
            return montantPrevarArrondi <= montantPersonnaliseRepriseEnValeurFutureArrondi;
        }

        protected override object[] GetFormatArgs(IDemande demande)
        {
            // The ceiling is shown unrounded, formatted with the current culture by
            // double.ToString.
            return new object[] { demande.MetaDonneesEngagementReprise.MontantRepriseDeValeurFuturePersoSocieteGestionTtc.Value.ToString() };
        }
    }
}
