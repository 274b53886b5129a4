/*
 * Turns a price policy and its limit conditions into an IPolitiquePrixPossible for selection, and
 * provides event arguments that report a change of the current price policy. ConvertPolitiquePrix
 * builds two texts: a details block from the limit bounds and the policy dates, and a comment from
 * the policy's label and comment. It also files the result as promo or standard using the
 * repository's filter types. ToListOfIPolitiquePrixPossible applies that conversion to each
 * complete pair, and the demande's DoitChargerPolitiquePrixPossible flag decides whether extra
 * information goes into the details.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix
{
    [InversionOfControlComponent(Type = ComponentServiceType.Service)]
    public class PolitiquePrixConverter
    {
        #region Constructeurs

        /// <summary>
        /// A null repository fails at construction. ConvertPolitiquePrix needs the repository for
        /// periodicity labels and filter types.
        /// </summary>
        public PolitiquePrixConverter(IReferentielRepository referentielRepository)
        {
            if (referentielRepository == null)
                throw new ArgumentNullException("referentielRepository");

            ReferentielRepository = referentielRepository;
        }

        #endregion

        #region Constantes

        private readonly IReferentielRepository ReferentielRepository;

        #endregion

        #region Methodes

        /// <summary>
        /// Both the policy and the limit are required. When avecInformationsSupplementaires is
        /// true, the title becomes '&lt;Id&gt; / &lt;type label&gt;' instead of the Id alone, and a
        /// validity-period line is added at the end of the details.
        /// </summary>
        public IPolitiquePrixPossible ConvertPolitiquePrix(PolitiquePrix politiquePrix, LimiteConditions l, bool avecInformationsSupplementaires)
        {
            if (politiquePrix == null)
                throw new ArgumentNullException("politiquePrix");

            if (l == null)
                throw new ArgumentNullException("l");

            var detailsBuidler = new StringBuilder();
            string title = string.Empty;
            if (avecInformationsSupplementaires)
            {
                title = string.Format("{0} / {1}", politiquePrix.IdPolitiquePrix, politiquePrix.TypePolitiquePrix.Libelle);
            }
            else
            {
                title = politiquePrix.IdPolitiquePrix;
            }

            // Each detail line fills a resource format string with the bounds of one limit, and an
            // absent bound becomes an empty string, so a limit with only DureeMaxi 48 passes ''
            // and '48'. Lent-value bounds use N2, so 15000 gives 15,000.00 in an English culture.
            // The periodicity label is looked up by the policy's periodicity code, and a missing
            // end of commercialisation is shown as '_'.
            detailsBuidler
                .Append(title)
                .AppendLine()
                .AppendFormat(PilotagePolitiquePrix.DetailPromoDuree, l.DureeMini.HasValue ? l.DureeMini.Value.ToString() : string.Empty, l.DureeMaxi.HasValue ? l.DureeMaxi.Value.ToString() : string.Empty, ReferentielRepository.Periodicites.Get(politiquePrix.Periodicite.Code).Libelle)
                .AppendLine()
                .AppendFormat(PilotagePolitiquePrix.DetailPromoApport, l.TauxApportMin.HasValue ? l.TauxApportMin.Value.ToString() : string.Empty, l.TauxApportMax.HasValue ? l.TauxApportMax.Value.ToString() : string.Empty)
                .AppendLine()
                .AppendFormat(PilotagePolitiquePrix.DetailPromoDecouvert, l.VpMini.HasValue ? l.VpMini.Value.ToString("N2") : string.Empty, l.VpMaxi.HasValue ? l.VpMaxi.Value.ToString("N2") : string.Empty)
                .AppendLine()
                .AppendFormat(PilotagePolitiquePrix.DetailPromoPremierLoyer, l.TauxLoyerMin.HasValue ? l.TauxLoyerMin.Value.ToString() : string.Empty, l.TauxLoyerMax.HasValue ? l.TauxLoyerMax.Value.ToString() : string.Empty)
                .AppendLine()
                .AppendFormat(PilotagePolitiquePrix.DetailPromoDepot, l.TauxDepotMin.HasValue ? l.TauxDepotMin.Value.ToString() : string.Empty, l.TauxDepotMax.HasValue ? l.TauxDepotMax.Value.ToString() : string.Empty)
                .AppendLine()
                .AppendFormat(PilotagePolitiquePrix.DetailPromoValeurRachat, l.TauxVrMin.HasValue ? l.TauxVrMin.Value.ToString() : string.Empty, l.TauxVrMax.HasValue ? l.TauxVrMax.Value.ToString() : string.Empty)
                .AppendLine()
                .AppendFormat(PilotagePolitiquePrix.DetailPromoCommercialisation, politiquePrix.DateDebutValidite.ToShortDateString(), politiquePrix.DateFinCommercialisation.HasValue ? politiquePrix.DateFinCommercialisation.Value.ToShortDateString() : "_")
                .AppendLine();
            // The validity line is added last and without a trailing newline, and only when the
            // caller asked for extra information.
            if (avecInformationsSupplementaires)
            {
                detailsBuidler.AppendFormat(
                   PilotagePolitiquePrix.DetailPromoValidite, politiquePrix.DateDebutValidite.ToShortDateString(),
                   politiquePrix.DateFinValidite.HasValue
                       ? politiquePrix.DateFinValidite.Value.ToShortDateString()
                       : "_");
            }

            // The comment joins the policy label and the policy's own comment, each followed by a
            // newline.
            var Detail = new StringBuilder();
            Detail.Append(politiquePrix.Libelle).AppendLine()
                .Append(politiquePrix.Commentaire).AppendLine();
            // Standard is the default filter type; a policy is filed under Promo only when
            // EstPolitiquePromo returns true for it.
            var typeFiltre = ReferentielRepository.TypesFiltrePolitiquePrix.Standard;
            if (politiquePrix.EstPolitiquePromo())
            {
                typeFiltre = ReferentielRepository.TypesFiltrePolitiquePrix.Promo;
            }

            // Every result built here is marked selectable and keeps the limit conditions it was
            // built from.
            return new PolitiquePrixPossible
            {
                IdPolitiquePrix = politiquePrix.IdPolitiquePrix,
                Libelle = politiquePrix.Libelle,
                Commentaire = Detail.ToString(),
                Details = detailsBuidler.ToString(),
                LimitePolitiquePrix = l,
                EstSelectionnable = true,
                TypeFiltrePolitiquePrix = typeFiltre
            };
        }

        /// <summary>
        /// A null or empty input gives a new empty list, never null. Pairs missing either the
        /// policy or the limit are skipped instead of throwing, and the remaining results keep the
        /// input order.
        /// </summary>
        public List<IPolitiquePrixPossible> ToListOfIPolitiquePrixPossible(List<Pair<PolitiquePrix, LimiteConditions>> politiquesPrixAvecLimiteConditions, IDemande demande)
        {
            var iPolitiquesPrix = new List<IPolitiquePrixPossible>();
            if (politiquesPrixAvecLimiteConditions == null || politiquesPrixAvecLimiteConditions.Count == 0)
                return iPolitiquesPrix;

            politiquesPrixAvecLimiteConditions.ForEach(p =>
            {
                if (p.First == null || p.Second == null)
                    return;

                // The demande's DoitChargerPolitiquePrixPossible flag decides whether the extended
                // title and the validity line are included.
                var politiquePrix = ConvertPolitiquePrix(p.First, p.Second, demande.MetaDonneesPolitiquePrix.DoitChargerPolitiquePrixPossible);
                if (politiquePrix == null)
                    return;
                iPolitiquesPrix.Add(politiquePrix);
            });

            return iPolitiquesPrix;
        }

        #endregion
    }

    /// <summary>
    /// Carries the price policy and the PropertyChangerResult given to the constructor; both fields
    /// are readonly and fixed at construction.
    /// </summary>
    public class PolitiquePrixEnCoursChangedEventArgs : EventArgs
    {
        #region Champs

        public readonly PolitiquePrix PolitiquePrixEnCours;
        public readonly PropertyChangerResult Result;

        #endregion

        #region Constructeur

        public PolitiquePrixEnCoursChangedEventArgs(PolitiquePrix politiquePrixEnCours, PropertyChangerResult result)
        {
            PolitiquePrixEnCours = politiquePrixEnCours;
            Result = result;
        }

        #endregion

        #region Proprietes

        /// <summary>
        /// True only when the event carries a policy; a null PolitiquePrixEnCours gives false.
        /// </summary>
        public Boolean ADefinitPolitiquePrixEnCours
        {
            get { return PolitiquePrixEnCours != null; }
        }

        #endregion
    }
}
