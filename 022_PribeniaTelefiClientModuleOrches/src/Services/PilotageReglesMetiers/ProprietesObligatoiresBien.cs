/*
 * Builds the list of mandatory-field rules for the property on a request, chosen by the request's
 * market: automobile, motorcycle or leisure. GetProprietesObligatoires asks the inherited
 * referential repository which market applies and hands off to one private iterator per market;
 * any other market gets an empty sequence. Each iterator yields rule objects made by base-class
 * helpers from lambdas over the request, then adds extra rules that depend on the vehicle state
 * (new or used) and other flags. The class is registered as a singleton, and the request is passed
 * to each call rather than stored.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System.Collections.Generic;
using Pribenia.Telefi.Bo.Habilitation;
using System.Linq;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// Renvoie les propriétés obligatoire remontées depuis les parseurs Bien
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.SpecificInterface, typeof(IProprieteObligatoireRegleMetier))]
    public class ProprietesObligatoiresBien : ProprieteObligatoireRegleMetierBase
    {
        /// <summary>
        /// The repository goes to the base class, and the methods below read it through
        /// ReferentielRepository.
        /// </summary>
        public ProprietesObligatoiresBien(IReferentielRepository referentielRepository)
            : base(referentielRepository)
        {
        }

        /// <summary>
        /// Renvoie les propriétés récupérées dans le flux Bien pour lesquelles on doit imposer un JSON
        /// </summary>
        public override IEnumerable<IProprieteObligatoire> GetProprietesObligatoires(IDemande demande)
        {
            // The market tests run in a fixed order: automobile, then motorcycle, then leisure.
            // The first one that matches decides which rule set is returned.
            if (this.ReferentielRepository.Marches.EstAutomobile(demande.Marche))
            {
                // The private methods are iterators, so none of their code runs until the caller
                // enumerates the result. Conditions such as demande.Bien.Nature are therefore read
                // at enumeration time, not when this method returns.
                return PourAutomobile(demande);
            }
            if (this.ReferentielRepository.Marches.EstMoto(demande.Marche))
            {
                return this.PourMoto(demande);
            }
            if (this.ReferentielRepository.Marches.EstLoisirs(demande.Marche))
            {
                return PourLoisirs(demande);
            }
            // A market outside the three tested ones adds no rule from this class.
            return Enumerable.Empty<IProprieteObligatoire>();
        }

        /// <summary>
        /// Renvoie les propriétés obligatoires remontées depuis les parseurs Bien dans le cadre d'une offre de type Loisirs
        /// </summary>
        private IEnumerable<IProprieteObligatoire> PourLoisirs(IDemande demande)
        {
            // Each reference-typed field gets a NonNull rule, followed by a separate rule on its
            // Code. A missing object and an empty code are reported as two distinct requirements.
            yield return NonNullEtStrictementPositif(d => d.Bien.MontantPrixAchatTTC);
            yield return NonNull(d => d.Bien.Nature);
            yield return NonNullEtNonVide(d => d.Bien.Nature.Code);
            yield return NonNull(d => d.Bien.Marque);
            yield return NonNullEtNonVide(d => d.Bien.Marque.Code);
            yield return NonNullEtNonVide(d => d.Bien.ModeleSaisi);
            yield return NonNull(d => d.Bien.EtatVehicule);
            yield return NonNullEtNonVide(d => d.Bien.EtatVehicule.Code);
            yield return NonNull(d => d.Bien.TypeUsage);
            yield return NonNullEtNonVide(d => d.Bien.TypeUsage.Code);

            // Unlike the lambdas, this condition reads demande.Bien directly. It runs only after
            // the ten common rules above have already been yielded.
            if (this.ReferentielRepository.NatureBiens.EstCampingCar(demande.Bien.Nature))
            {
                yield return NonNull(d => d.Bien.Energie);
                yield return NonNullEtNonVide(d => d.Bien.Energie.Code);
                yield return NonNullEtStrictementPositif(d => d.Bien.PuissanceFiscale);
                yield return NonNullEtStrictementPositif(d => d.Bien.Ptac);
                // A used camping-car also needs its odometer reading. The used-state rules further
                // down apply to it as well.
                if (this.ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule))
                {
                    yield return NonNullEtStrictementPositif(d => d.Bien.KilometrageCompteur);
                }
            }


            // New and used are exclusive branches, and a state that is neither adds nothing. For
            // example, a used camping-car yields 10 + 4 + 1 + 2 = 17 rules, and a new
            // non-camping-car yields 10 + 1 = 11.
            if (this.ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule))
            {
                yield return NonNull(d => d.Bien.GarantieConstructeur);
            }
            else if (this.ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule))
            {
                yield return NonNullEtStrictementPositif(d => d.Bien.ValeurArgus);
                yield return NonNull(d => d.Bien.DateMiseEnCirculation);
            }
        }

        /// <summary>
        /// Renvoie les propriétés obligatoires remontées depuis les parseurs Bien dans le cadre d'une offre de type Moto
        /// </summary> 
        private IEnumerable<IProprieteObligatoire> PourMoto(IDemande demande)
        {
            yield return NonNullEtStrictementPositif(d => d.Bien.MontantPrixAchatTTC);
            yield return NonNull(d => d.Bien.Nature);
            yield return NonNullEtNonVide(d => d.Bien.Nature.Code);
            yield return NonNull(d => d.Bien.Marque);
            yield return NonNullEtNonVide(d => d.Bien.Marque.Code);
            yield return NonNullEtNonVide(d => d.Bien.ModeleSaisi);
            yield return NonNull(d => d.Bien.EtatVehicule);
            yield return NonNullEtNonVide(d => d.Bien.EtatVehicule.Code);
            yield return NonNull(d => d.Bien.TypeUsage);
            yield return NonNullEtNonVide(d => d.Bien.TypeUsage.Code);
            // Engine displacement is required for every motorcycle, whatever its state.
            yield return NonNullEtStrictementPositif(d => d.Bien.Cylindree);
            if (this.ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule))
            {
                yield return NonNull(d => d.Bien.GarantieConstructeur);
            }
            else if (this.ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule))
            {
                yield return NonNull(d => d.Bien.DateMiseEnCirculation);
                yield return NonNullEtStrictementPositif(d => d.Bien.KilometrageCompteur);
                yield return NonNullEtStrictementPositif(d => d.Bien.ValeurArgus);
                // The TvaNonAutorise flag is read from the request while enumeration runs. When it
                // is set on a used motorcycle, TvaApplicable must be checked, giving 11 + 3 + 1 =
                // 15 rules in total.
                if (demande.Bien.TvaNonAutorise)
                {
                    yield return Checked(d => d.Bien.TvaApplicable);
                }
            }
        }

        /// <summary>
        /// Renvoie les propriétés obligatoires remontées depuis les parseurs Bien dans le cadre d'une offre de type Automobile
        /// </summary> 
        private IEnumerable<IProprieteObligatoire> PourAutomobile(IDemande demande)
        {
            yield return NonNullEtStrictementPositif(d => d.Bien.MontantPrixAchatTTC);
            yield return NonNull(d => d.Bien.EtatVehicule);
            yield return NonNullEtNonVide(d => d.Bien.EtatVehicule.Code);
            yield return NonNull(d => d.Bien.Nature);
            yield return NonNullEtNonVide(d => d.Bien.Nature.Code);
            yield return NonNull(d => d.Bien.Marque);
            yield return NonNullEtNonVide(d => d.Bien.Marque.Code);
            yield return NonNull(d => d.Bien.TypeUsage);
            yield return NonNullEtNonVide(d => d.Bien.TypeUsage.Code);
            yield return NonNull(d => d.Bien.Energie);
            yield return NonNullEtNonVide(d => d.Bien.Energie.Code);
            yield return NonNullEtStrictementPositif(d => d.Bien.PuissanceFiscale);
            yield return NonNull(d => d.Bien.Modele);
            yield return NonNullEtNonVide(d => d.Bien.Modele.Code);
            yield return NonNullEtNonVide(d => d.Bien.ModeleSaisi);
            yield return NonNull(d => d.Bien.DateLivraison);
            yield return NonNull(d => d.Bien.Gamme);
            yield return NonNullEtNonVide(d => d.Bien.Gamme.Code);
            // This rule targets the request's pricing data (Tarif) rather than the property. It
            // uses the non-strict positive helper, whereas the purchase price uses the strict one.
            yield return NonNullEtPositif(d => d.Tarif.EngagementDeReprise.KilometragePrevisionnel);
            // The eco-tax amount gets the non-empty helper, not a positive-value check.
            yield return NonNullEtNonVide(d => d.Bien.MontantEcotaxe);
            // Untaxed fees are required only when the user is not an agency, as decided by
            // EstAgence.
            if (!demande.Utilisateur.EstAgence())
            {
                yield return NonNullEtPositif(d => d.Bien.FraisNonTaxes);
            }
            // The CO2 rate is required in both the new and the used branch, but a vehicle in any
            // other state escapes it.
            if (this.ReferentielRepository.EtatsVehicule.EstNeuf(demande.Bien.EtatVehicule))
            {
                yield return NonNullEtPositif(d => d.Bien.TauxCO2);
                yield return NonNull(d => d.Bien.GarantieConstructeur);
            }
            else if (this.ReferentielRepository.EtatsVehicule.EstOccassion(demande.Bien.EtatVehicule))
            {
                yield return NonNull(d => d.Bien.DateMiseEnCirculation);
                yield return NonNullEtStrictementPositif(d => d.Bien.KilometrageCompteur);
                yield return NonNullEtStrictementPositif(d => d.Bien.ValeurArgus);
                yield return NonNullEtPositif(d => d.Bien.TauxCO2);
            }
            // The discount rate is required only when the configuration metadata reports the
            // property as configured. This check is independent of the vehicle state.
            if (demande.MetaDonneesConfigurationBien.EstConfigure)
            {
                yield return NonNull(d => d.MetaDonneesConfigurationBien.TauxRemise);
            }
        }
    }
}
