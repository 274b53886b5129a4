/*
 * Builds tab-indented, multi-line diagnostic texts about the pricing data attached to an IDemande:
 * file fees, the limit conditions in force, price levels and the current price policy. Each public
 * method starts its own StringBuilder and reads only demande.Tarif,
 * demande.MetaDonneesPolitiquePrix and a few other demande members, so none of them changes the
 * demande. Min/max pairs are rendered through GetDetailsForRange. The policy text takes its
 * default rate from the first price level through GetTauxDefautPolitiquePrix and its market rate
 * from the injected referential repository, which is the only state an instance holds.
 */
using System;
using System.Linq;
using System.Text;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix
{
    /// <summary>
    /// Apart from the repository the class keeps no state, so one instance can describe any number
    /// of demandes.
    /// </summary>
    [InversionOfControlComponent(Type = ComponentServiceType.Service)]
    public class PilotePolitiquePrixDetailsProvider
    {
        #region Constructeurs

        /// <summary>
        /// The repository is required because GetDetailInfoPolitiquePrix reads the market rate from
        /// it; a null argument fails here with ArgumentNullException rather than later while a text
        /// is being built.
        /// </summary>
        public PilotePolitiquePrixDetailsProvider(IReferentielRepository referentielRepository)
        {
            if (referentielRepository == null)
                throw new ArgumentNullException("referentielRepository");

            ReferentielRepository = referentielRepository;
        }

        #endregion

        #region Constantes

        /// <summary>
        /// Assigned once in the constructor and never null afterwards; it is used only for the
        /// market-rate lookup.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        #endregion

        /// <summary>
        /// Describes the file-fee lookup: first the criteria, which are the financial product code
        /// ('&lt;null&gt;' when there is no product) and the TTC lent amount, then either a
        /// not-found line or the fields of the fee found in MetaDonneesPolitiquePrix.FraisDossier,
        /// one per line.
        /// </summary>
        public string GetDetailInfoFraisDossier(IDemande demande)
        {
            var info = new StringBuilder();

            // Each criterion line ends with a newline, so the result section that follows starts
            // on its own line.
            info.Append("\t-Critères utilisés:")
                .AppendLine()
                .AppendFormat("\t\t-ProduitFinancier: '{0}'", demande.Tarif.ProduitFinancier != null ? demande.Tarif.ProduitFinancier.Code : "<null>").AppendLine()
                .AppendFormat("\t\t-Valeur prêtée: '{0}'", demande.Tarif.MontantValeurPreteeTTC).AppendLine();

            // A null FraisDossier gives a single closing line instead of the field list.
            if (demande.MetaDonneesPolitiquePrix.FraisDossier == null)
            {
                info.Append("\t=> aucun frais de dossier trouvé");
            }
            else
            {
                var fraisDossier = demande.MetaDonneesPolitiquePrix.FraisDossier;

                // The empty argument array makes AppendFormat write the text as is, since it has
                // no placeholders. Each following field starts with AppendLine, so this branch
                // adds no newline after the last field.
                info.AppendFormat("\t- Frais de dossier trouvé:", new object[] { })
                    .AppendLine().AppendFormat("\t\t-Id: '{0}'", fraisDossier.IdFraisApplicableDossier)
                    .AppendLine().AppendFormat("\t\t-Libellé: '{0}'", fraisDossier.Libelle)
                    .AppendLine().AppendFormat("\t\t-CodeBaseCalcul: '{0}'", fraisDossier.CodeBaseCalcul)
                    .AppendLine().AppendFormat("\t\t-CodeEcretement: '{0}'", fraisDossier.CodeEcretement)
                    .AppendLine().AppendFormat("\t\t-CodePrestationMnt: '{0}'", fraisDossier.CodePrestationMnt)
                    .AppendLine().AppendFormat("\t\t-CodePrestationTx: '{0}'", fraisDossier.CodePrestationTx)
                    .AppendLine().AppendFormat("\t\t-CodeTaxe: '{0}'", fraisDossier.CodeTaxe)
                    .AppendLine().AppendFormat("\t\t-Commentaire: '{0}'", fraisDossier.Commentaire)
                    .AppendLine().AppendFormat("\t\t-DerniereEcheancePrelevement: '{0}'", fraisDossier.DerniereEcheancePrelevement)
                    .AppendLine().AppendFormat("\t\t-IdFraisApplicableDossier: '{0}'", fraisDossier.IdFraisApplicableDossier)
                    .AppendLine().AppendFormat("\t\t-Lisse: '{0}'", fraisDossier.Lisse)
                    .AppendLine().AppendFormat("\t\t-MontantForfaitaire: '{0}'", fraisDossier.MontantForfaitaire)
                    .AppendLine().AppendFormat("\t\t-MontantMaxiFrais: '{0}'", fraisDossier.MontantMaxiFrais)
                    .AppendLine().AppendFormat("\t\t-MontantMiniFrais: '{0}'", fraisDossier.MontantMiniFrais)
                    .AppendLine().AppendFormat("\t\t-NombreDureeDefautEtalement: '{0}'", fraisDossier.NombreDureeDefautEtalement)
                    .AppendLine().AppendFormat("\t\t-NombreDureeMaxEtalement: '{0}'", fraisDossier.NombreDureeMaxEtalement)
                    .AppendLine().AppendFormat("\t\t-PremiereEcheancePrelevement: '{0}'", fraisDossier.PremiereEcheancePrelevement)
                    .AppendLine().AppendFormat("\t\t-TauxFrais: '{0}'", fraisDossier.TauxFrais);
            }

            return info.ToString();
        }

        /// <summary>
        /// Describes the limit conditions in force. When ALimiteConditionsApplicable is false, only
        /// one line is written and LimiteConditionsApplicable is not read.
        /// </summary>
        public string GetDetailInfoLimite(IDemande demande)
        {
            var info = new StringBuilder();

            if (!demande.MetaDonneesPolitiquePrix.ALimiteConditionsApplicable)
            {
                info.Append("\t=> Aucune limite en cours");
            }
            else
            {
                // Each criterion of the limit goes on its own line. ToSafeString receives 'Tous'
                // or 'Toutes' as its fallback text, and min/max pairs go through
                // GetDetailsForRange. Sub-types of third parties are each quoted and joined with
                // commas, so A and B give 'A', 'B', while an empty list gives 'Tous'.
                info.AppendFormat("\t- Code: '{0}'", demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.Limite.Code)
                    .AppendLine().AppendFormat("\t- Libellé: '{0}'", demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.Limite.Libelle)
                    .AppendLine().AppendFormat("\t- CodeCond: '{0}'", demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.CodeCond)
                    .AppendLine().Append("\t- Détails de la limite:")
                    .AppendLine().AppendFormat("\t\t- Nature du bien: '{0}'", demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.CodeNatureBien.ToSafeString("Toutes"))
                    .AppendLine().AppendFormat("\t\t- Utilisation: '{0}'", demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.FiltreUtilisation.ToSafeString("Tous"))
                    .AppendLine().AppendFormat("\t\t- Produit commercial: '{0}'", demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.ProduitCommercial.ToSafeString("Tous"))
                    .AppendLine().AppendFormat("\t\t- Produit financier: '{0}'", demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.ProduitFinancier.ToSafeString("Tous"))
                    .AppendLine().AppendFormat("\t\t- Type engagement reprise: '{0}'", demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.TypeEngagementReprise.ToSafeString("Tous"))
                    .AppendLine().AppendFormat("\t\t- Type tarification: '{0}'", demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.TypeTarifcation.ToSafeString("Tous"))
                    .AppendLine().AppendFormat("\t\t- Usage du bien: '{0}'", demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.CodeUsageBien.ToSafeString("Tous"))
                    .AppendLine().AppendFormat("\t\t- Type tiers: '{0}'", demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.ListCodeSousTypeTiers.IsNullOrEmpty() ? "Tous" : string.Join(", ", demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.ListCodeSousTypeTiers.Select(s => "'" + s + "'").ToArray()))
                    .AppendLine().AppendFormat("\t\t- Kilométrage annuel: '{0}'", GetDetailsForRange(demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.KmMini, demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.KmMaxi))
                    .AppendLine().AppendFormat("\t\t- Age du bien: '{0}'", GetDetailsForRange(demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.AgeMini, demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.AgeMaxi))
                    .AppendLine().AppendFormat("\t\t- Age du bien en fin de contrat: '{0}'", demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.AgeFinContrat.ToSafeString("Ø"))
                    .AppendLine().AppendFormat("\t\t- Cylindrée: '{0}'", GetDetailsForRange(demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.CylindreeMini, demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.CylindreeMaxi))
                    .AppendLine().AppendFormat("\t\t- Prix d'achat: '{0}'", GetDetailsForRange(demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.PrixAchatMini, demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.PrixAchatMaxi))
                    .AppendLine().AppendFormat("\t\t- Durée de financement: '{0}'", GetDetailsForRange(demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.DureeMini, demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.DureeMaxi))
                    .AppendLine().AppendFormat("\t\t- Valeur prêtée: '{0}'", GetDetailsForRange(demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.VpMini, demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.VpMaxi))
                    .AppendLine().AppendFormat("\t\t- Taux premier loyer: '{0}'", GetDetailsForRange(demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.TauxLoyerMin, demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.TauxLoyerMax))
                    .AppendLine().AppendFormat("\t\t- Taux apport: '{0}'", GetDetailsForRange(demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.TauxApportMin, demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.TauxApportMax))
                    .AppendLine().AppendFormat("\t\t- Taux dépôt de garantie: '{0}'", GetDetailsForRange(demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.TauxDepotMin, demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.TauxDepotMax))
                    .AppendLine().AppendFormat("\t\t- Taux valeur de reprise: '{0}'", GetDetailsForRange(demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.TauxVrMin, demande.MetaDonneesPolitiquePrix.LimiteConditionsApplicable.TauxVrMax))
                    ;
            }

            return info.ToString();
        }

        /// <summary>
        /// Describes price levels: first the level applied to the tariff, then each entry of
        /// TableauNiveauPrixVente with its maximum, default and minimum rates.
        /// </summary>
        public string GetDetailInfoNiveauPrix(IDemande demande)
        {
            var info = new StringBuilder();

            // A null NiveauPrix is written as '<null>', so the applied-level line is written in
            // both cases.
            if (demande.Tarif.NiveauPrix == null)
            {
                info.AppendFormat("\t-Niveau Appliqué : '<null>'", new object[] { }).AppendLine();
            }
            else
            {
                info.AppendFormat("\t-Niveau Appliqué : Niveau '{0}'", demande.Tarif.NiveauPrix.ENiveauPrix).AppendLine();
            }

            // A null table and an empty table are handled alike. Both produce a single line that
            // ends with a newline, unlike the last level line of the other branch.
            if (demande.MetaDonneesPolitiquePrix.TableauNiveauPrixVente == null || demande.MetaDonneesPolitiquePrix.TableauNiveauPrixVente.Count == 0)
            {
                info.AppendFormat("\t-Pas de niveau de prix applicable", new object[] { }).AppendLine();
            }
            else
            {
                info.AppendFormat("\t-Niveaux de prix applicables :", new object[] { });
                foreach (var niv in demande.MetaDonneesPolitiquePrix.TableauNiveauPrixVente.Values)
                {
                    // The format 00.00000 pads to two integer digits and five decimals, so a rate
                    // of 3.5 is written 03.50000 with the current culture's decimal separator.
                    info.AppendLine().AppendFormat("\t\t-'{0}': [Taux Max: '{1:00.00000}'] - [Taux Defaut: '{2:00.00000}'] - [Taux Mini: '{3:00.00000}']", niv.CodeNiveauPrix, niv.TauxMax, niv.TauxDefaut, niv.TauxMin);
                }
            }

            return info.ToString();
        }

        /// <summary>
        /// Describes the current price policy and its rates: the entered rates, the policy minimum,
        /// the usury rate shown as the maximum, the default rate of the first price level, the
        /// policy and apporteur deltas, the market rate for demande.Marche taken from the
        /// repository, and the periodicity.
        /// </summary>
        public string GetDetailInfoPolitiquePrix(IDemande demande)
        {
            var info = new StringBuilder();

            // Without a current policy, only one line is written and neither the tarif nor the
            // repository is read.
            if (demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours == null)
            {
                info.Append("\t=> Aucune PolitiquePrix Touvée");
            }
            else
            {
                // Entered rates use the format 00.00, so 4.5 is written 04.50. A missing rate or
                // an empty code is written 'Ø', and a missing apporteur gives a delta of 0.
                info.AppendFormat("\t- Id: '{0}'", demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.IdPolitiquePrix)
                    .AppendLine().AppendFormat("\t- Libellé: '{0}'", demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.Libelle)
                    .AppendLine().AppendFormat("\t- Type de politiquePrix: '{0}'", demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.TypePolitiquePrix != null ? demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.TypePolitiquePrix.Libelle : "<null>")
                    .AppendLine().AppendFormat("\t- Type de taux de la politique prix: '{0}'", demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.TypeTaux.Libelle)
                    .AppendLine().AppendFormat("\t- Type de taux en cours: '{0}'", demande.MetaDonneesPolitiquePrix.TypeTauxCourant.ToSafeString(tt => tt.Libelle, "<null>"))
                    .AppendLine().AppendFormat("\t- Détails du taux saisi: TICA={0} / TAEG={1} / TEG={2} / Code={3}",
                        demande.Tarif.TauxTICASaisi.HasValue ? demande.Tarif.TauxTICASaisi.Value.ToString("00.00") : "Ø",
                        demande.Tarif.TauxTAEGSaisi.HasValue ? demande.Tarif.TauxTAEGSaisi.Value.ToString("00.00") : "Ø",
                        demande.Tarif.TauxTEGSaisi.HasValue ? demande.Tarif.TauxTEGSaisi.Value.ToString("00.00") : "Ø",
                        !string.IsNullOrEmpty(demande.Tarif.TauxSaisiCode) ? demande.Tarif.TauxSaisiCode : "Ø")
                    .AppendLine().AppendFormat("\t- Taux minimum de la politique prix: '{0}'", demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.TauxMini)
                    .AppendLine().AppendFormat("\t- Taux Maximum : '{0}'", demande.MetaDonneesPolitiquePrix.TauxUsure)
                    .AppendLine().AppendFormat("\t- Taux Par défaut ou de réference : '{0}'", GetTauxDefautPolitiquePrix(demande))
                    .AppendLine().AppendFormat("\t- Delta Politique Prix : '{0}'", demande.MetaDonneesPolitiquePrix.PolitiquePrixEnCours.DeltaValide)
                    .AppendLine().AppendFormat("\t- Delta Apporteur : '{0}'", demande.Apporteur != null ? demande.Apporteur.SpreadTaux : 0d)
                    .AppendLine().AppendFormat("\t- Taux Marché '{0}': '{1}'", demande.Marche.Libelle, ReferentielRepository.TauxMarches.Get(demande.Marche).Value)
                    .AppendLine().AppendFormat("\t- Periodicité '{0}': '{1}'", demande.MetaDonneesPolitiquePrix.Periodicite.Libelle, demande.MetaDonneesPolitiquePrix.Periodicite.Value);
            }
            return info.ToString();
        }

        /// <summary>
        /// Turns an optional min/max pair into text for the limit details and relies on
        /// Range&lt;T&gt; to report which bound is open.
        /// </summary>
        private string GetDetailsForRange<T>(T? min, T? max) where T : struct, IComparable, IComparable<T>
        {
            var range = new Range<T>(min, max);

            // The cases are checked from most open to least open. Both bounds open give 'X'; only
            // the minimum open, with a maximum of 5, gives '... - 5'; only the maximum open, with
            // a minimum of 2, gives '2 - ...'; otherwise the result is '2 - 5'.
            if (range.IsMinInfinite() && range.IsMaxInfinite())
            {
                return "X";
            }
            if (range.IsMinInfinite())
            {
                return "... - " + range.Max.ToString();
            }
            if (range.IsMaxInfinite())
            {
                return range.Min.ToString() + " - ...";
            }

            return range.Min.ToString() + " - " + range.Max.ToString();

        }

        /// <summary>
        /// Supplies the default or reference rate shown by GetDetailInfoPolitiquePrix. It returns
        /// the TauxDefaut of the first level that the table's Values yields, or null when the table
        /// is null or holds no level; AppendFormat writes a null as an empty value.
        /// </summary>
        private double? GetTauxDefautPolitiquePrix(IDemande demande)
        {
            if (demande.MetaDonneesPolitiquePrix.TableauNiveauPrixVente == null)
                return null;

            var tranche = demande.MetaDonneesPolitiquePrix.TableauNiveauPrixVente.Values.FirstOrDefault();
            if (tranche == null)
                return null;

            return tranche.TauxDefaut;
        }
    }
}
