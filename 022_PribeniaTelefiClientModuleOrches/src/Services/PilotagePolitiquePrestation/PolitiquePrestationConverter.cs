/*
 * Turns price-policy business objects into the selectable-policy objects the client lists.
 * ConvertPolitiquePrestation builds the display text for one policy and picks its price-filter
 * type, and the list method applies it to each non-null entry of a policy list. The only state
 * kept is the repository injected at construction, which supplies the Standard and Promo filter
 * types on each conversion. Whether a header also shows the price-policy type label comes from a
 * flag in the request's policy metadata.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    /// <summary>
    /// Registered with the singleton life cycle; the only field is assigned once, in the
    /// constructor.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.SINGLETON)]
    public class PolitiquePrestationConverter
    {
        #region Injected Properties

        /// <summary>
        /// Source of the Standard and Promo price-filter types read on every conversion.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        #endregion

        #region Constructors

        public PolitiquePrestationConverter(IReferentielRepository referentielRepository)
        {
            // Rejecting null here lets ConvertPolitiquePrestation read the filter types without
            // checking.
            if (referentielRepository == null)
            {
                throw new ArgumentNullException(nameof(referentielRepository));
            }

            this.ReferentielRepository = referentielRepository;
        }

        #endregion

        #region Public Methods

        public IPolitiquePrestationPossible ConvertPolitiquePrestation(PolitiquePrestation politiquePrestation, bool avecInformationsSupplementaires)
        {
            if (politiquePrestation == null)
            {
                throw new ArgumentNullException(nameof(politiquePrestation));
            }

            var details = new StringBuilder();

            string entete = string.Empty;

            // With extra information the header joins the id and the price-policy type label, e.g.
            // id P7 with label Remise gives "P7 / Remise"; otherwise the header is the id alone.
            if (avecInformationsSupplementaires)
            {
                entete = $"{politiquePrestation.IdPolitiquePrestation} / {politiquePrestation.TypePolitiquePrix.Libelle}";
            }
            else
            {
                entete = politiquePrestation.IdPolitiquePrestation;
            }

            // Details holds just the header followed by a line break.
            details.Append(entete).AppendLine();

            var commentaire = new StringBuilder();

            // The comment text is label, line break, comment, line break, so an empty comment
            // still leaves the label on its own line.
            commentaire.Append(politiquePrestation.Libelle).AppendLine().Append(politiquePrestation.Commentaire).AppendLine();

            // Standard is the default filter type; only a policy that its own EstPolitiquePromo
            // check flags switches to Promo.
            var typeFiltrePrix = this.ReferentielRepository.TypesFiltrePolitiquePrix.Standard;

            if (politiquePrestation.EstPolitiquePromo())
            {
                typeFiltrePrix = this.ReferentielRepository.TypesFiltrePolitiquePrix.Promo;
            }

            // Every converted policy comes out selectable, whatever its content.
            return new PolitiquePrestationPossible
                   {
                       IdPolitiquePrestation = politiquePrestation.IdPolitiquePrestation,
                       Libelle               = politiquePrestation.Libelle,
                       Commentaire           = commentaire.ToString(),
                       Details               = details.ToString(),
                       EstSelectionnable     = true,
                       TypeFiltrePolitiquePrix = typeFiltrePrix
                   };
        }

        /// <summary>
        /// Null or empty input yields a new empty list rather than null; otherwise input order is
        /// kept and null entries are dropped, so the result can be shorter than the input.
        /// </summary>
        public List<IPolitiquePrestationPossible> ToListOfIPolitiquePrestationPossible(List<PolitiquePrestation> politiquesPrestation, IDemande demande)
        {
            var iPolitiquesPrestation = new List<IPolitiquePrestationPossible>();

            if (politiquesPrestation == null || politiquesPrestation.Count == 0)
            {
                return iPolitiquesPrestation;
            }

            politiquesPrestation.ForEach(p =>
                                         {
                                             if (p == null)
                                             {
                                                 return;
                                             }

                                             // The request's
                                             // DoitChargerPolitiquePrestationPossible flag decides
                                             // whether each header carries the type label.
                                             IPolitiquePrestationPossible pp = this.ConvertPolitiquePrestation(p, demande.MetaDonneesPolitiquePrestation.DoitChargerPolitiquePrestationPossible);

                                             if (pp == null)
                                             {
                                                 return;
                                             }

                                             iPolitiquesPrestation.Add(pp);
                                         });

            return iPolitiquesPrestation;
        }

        #endregion
    }
}
