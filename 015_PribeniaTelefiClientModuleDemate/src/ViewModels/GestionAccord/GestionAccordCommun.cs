/*
 * Shared recipient logic for the agreement screen: it builds default recipient rows from a tarif,
 * adds and removes rows, and keeps the add and remove buttons consistent with the row count.
 * AjouterDestinataireAccord and SupprimerDestinataireAccord change model.DestinatairesAccord and
 * then call MiseAJourEtatBoutons, so button visibility is recomputed after each change. Each
 * Construit* builder returns one row with both buttons hidden, or null when its source data is
 * missing, and ConstruitDestinatairesParDefaut chains them in a fixed order. The class keeps no
 * state of its own and works only on the model or tarif passed in.
 */
namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.ViewModels.GestionAccord
{
    using System.Collections.Generic;

    using Pribenia.Telefi.Bo.ReseauCommercial;
    using Pribenia.Telefi.Bo.Tarification;
    using Pribenia.Telefi.Bo.Tiers;
    using Pribenia.Telefi.Client.Infrastructure;
    using Pribenia.Telefi.Client.Infrastructure.Extensions;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionAccord;

    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.SelfService)]
    public class GestionAccordCommun
    {
        /// <summary>
        /// Upper bound on the rows the user can reach through AjouterDestinataireAccord;
        /// MiseAJourEtatBoutons hides every add button once it is reached. Rows from
        /// ConstruitDestinatairesParDefaut are not limited by it.
        /// </summary>
        public const int NB_DESTINATAIRES_MAXIMUM = 3;

        /// <summary>
        /// Builds the attention line from a seller. A null seller gives an empty string; otherwise
        /// the result is Nom, followed by a space and Prenom when Prenom is non-empty. For example,
        /// Nom "X" with Prenom "Y" gives "X Y", and with an empty Prenom it gives just "X".
        /// </summary>
        private static string ConstruitALAttentionDe(VendeurEKIP vendeurEkip)
        {
            if (vendeurEkip == null)
            {
                return string.Empty;
            }

            var alAttentionDe = vendeurEkip.Nom;
            if (!string.IsNullOrEmpty(vendeurEkip.Prenom))
            {
                alAttentionDe += " " + vendeurEkip.Prenom;
            }

            return alAttentionDe;
        }

        public void AjouterDestinataireAccord(AccordModel model)
        {
            // Adding is silently refused once three rows exist, so repeated clicks cannot exceed
            // the limit.
            if (model.DestinatairesAccord.Count >= NB_DESTINATAIRES_MAXIMUM)
            {
                return;
            }

            // The new row's button flags are provisional. With 2 rows, Count != 2 is false, so the
            // new row's add button starts hidden; MiseAJourEtatBoutons then recomputes every row
            // anyway.
            model.DestinatairesAccord.Add(new DestinataireAccordModel { BoutonAjouterVisible = model.DestinatairesAccord.Count != NB_DESTINATAIRES_MAXIMUM - 1, BoutonSupprimerVisible = true });
            MiseAJourEtatBoutons(model);
        }

        public void CocheDecocheDestinataire(AccordModel model)
        {
            // Sending depends only on the first row having e-mail or fax ticked. The collection
            // must not be empty, because index 0 would throw.
            model.PeutEnvoyerAccord = model.DestinatairesAccord[0].EMailEstCoche || model.DestinatairesAccord[0].NumeroFaxEstCoche;
        }

        /// <summary>
        /// Builds the sales-intermediary row with the name as "Prenom Nom" and e-mail only. Both
        /// tarif and tarif.IntermediaireVente must be non-null; ConstruitDestinatairesParDefaut
        /// checks the latter before calling.
        /// </summary>
        public DestinataireAccordModel ConstruitDestinataireConseillerSG(Tarif tarif)
        {
            // Destinataires non groupés : bouton Ajouter non visible
            var conseillerSGMiseAJourTarif = tarif.IntermediaireVente;

            return new DestinataireAccordModel
                          {
                              Destinataire = string.Format("{0} {1}", conseillerSGMiseAJourTarif.Prenom, conseillerSGMiseAJourTarif.Nom),
                              EMail = conseillerSGMiseAJourTarif.Email,
                              EMailEstCoche = !string.IsNullOrEmpty(conseillerSGMiseAJourTarif.Email),
                              IsUsed = true,
                              AfficherDestinataire = true,
                              BoutonAjouterVisible = false,
                              BoutonSupprimerVisible = false
                          };
        }

        public DestinataireAccordModel ConstruitDestinataireConcession(Tarif tarif)
        {
            // Destinataires non groupés : bouton Ajouter non visible
            var concession = tarif.Apporteur?.Concession;
            // Without an apporteur or a concession there is no row; the null-conditional makes a
            // missing apporteur behave like a missing concession, but tarif itself must be
            // non-null.
            if (concession != null)
            {
                return new DestinataireAccordModel
                           {
                               Destinataire = concession.RaisonSociale1,
                               NumeroFax = concession.NumeroFax,
                               NumeroFaxEstCoche = !string.IsNullOrEmpty(concession.NumeroFax),
                               EMail = concession.Email,
                               EMailEstCoche = !string.IsNullOrEmpty(concession.Email),
                               IsUsed = true,
                               AfficherDestinataire = true,
                               BoutonAjouterVisible = false,
                               BoutonSupprimerVisible = false
                           };
            }

            return null;
        }

        /// <summary>
        /// Returns a row only for a tarif with an external seller that has a mail address, so its
        /// e-mail tick is always set. The row hides the recipient name (AfficherDestinataire is
        /// false) and offers no fax.
        /// </summary>
        public DestinataireAccordModel ConstruitDestinataireExterne(Tarif tarif)
        {
            // Destinataires non groupés : bouton Ajouter non visible
            if (tarif == null)
            {
                return null;
            }

            TiersVendeurExterne vendeurExterneMiseAJourTarif = tarif.VendeurExterne;
            if (vendeurExterneMiseAJourTarif == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(vendeurExterneMiseAJourTarif.AdresseMail))
            {
                return null;
            }

            return new DestinataireAccordModel
                       {
                           ALAttentionDe = string.Empty,
                           NumeroFax = string.Empty,
                           NumeroFaxEstCoche = false,
                           EMail = vendeurExterneMiseAJourTarif.AdresseMail,
                           EMailEstCoche = !string.IsNullOrEmpty(vendeurExterneMiseAJourTarif.AdresseMail),
                           IsUsed = true,
                           AfficherDestinataire = false,
                           BoutonAjouterVisible = false,
                           BoutonSupprimerVisible = false
                       };
        }

        /// <summary>
        /// Same shape as ConstruitDestinataireVendeur, but it reads VendeurEKIPFM and accepts a
        /// null tarif; a seller without e-mail yields no row.
        /// </summary>
        public DestinataireAccordModel ConstruitDestinataireFM(Tarif tarif)
        {
            if (tarif == null)
            {
                return null;
            }

            TiersVendeurEKIPFM vendeurEkipFmMiseAJourTarif = tarif.VendeurEKIPFM;
            if (vendeurEkipFmMiseAJourTarif == null)
            {
                return null;
            }

            if (vendeurEkipFmMiseAJourTarif.VendeurEKIP == null || string.IsNullOrEmpty(vendeurEkipFmMiseAJourTarif.VendeurEKIP.Email))
            {
                return null;
            }

            return new DestinataireAccordModel
                       {
                           ALAttentionDe = ConstruitALAttentionDe(vendeurEkipFmMiseAJourTarif.VendeurEKIP),
                           NumeroFax = string.Empty,
                           NumeroFaxEstCoche = false,
                           EMail = vendeurEkipFmMiseAJourTarif.VendeurEKIP.Email,
                           EMailEstCoche = !string.IsNullOrEmpty(vendeurEkipFmMiseAJourTarif.VendeurEKIP.Email),
                           IsUsed = true,
                           AfficherDestinataire = false,
                           BoutonAjouterVisible = false,
                           BoutonSupprimerVisible = false
                       };
        }

        public IEnumerable<DestinataireAccordModel> ConstruitDestinatairesParDefaut(Tarif tarif)
        {
            // The intermediary row comes first, and only for the management company code "TEP"
            // with an intermediary set. The IsNullOrEmpty test keeps Equals from being called on
            // null.
            if (!string.IsNullOrEmpty(tarif.CodeSocieteGestion) &&
                tarif.CodeSocieteGestion.Equals("TEP") &&
                tarif.IntermediaireVente != null)
            {
                var destinataireSG = this.ConstruitDestinataireConseillerSG(tarif);
                if (destinataireSG != null)
                {
                    yield return destinataireSG;
                }
            }

            // This is an iterator, so the builders run lazily as it is enumerated, and a null
            // tarif fails only on the first enumeration. The order is intermediary, concession,
            // seller, FM seller, external seller, skipping each null, so it yields up to five
            // rows.
            var destinataireConcession = this.ConstruitDestinataireConcession(tarif);
            if (destinataireConcession != null)
            {
                yield return destinataireConcession;
            }

            var destinataireVendeur = this.ConstruitDestinataireVendeur(tarif);
            if (destinataireVendeur != null)
            {
                yield return destinataireVendeur;
            }

            var destinataireFinancementMobilite = this.ConstruitDestinataireFM(tarif);
            if (destinataireFinancementMobilite != null)
            {
                yield return destinataireFinancementMobilite;
            }

            var destinataireExterne = this.ConstruitDestinataireExterne(tarif);
            if (destinataireExterne != null)
            {
                yield return destinataireExterne;
            }
        }

        public DestinataireAccordModel ConstruitDestinataireVendeur(Tarif tarif)
        {
            // Destinataires non groupés : bouton Ajouter non visible
            TiersVendeurEKIP vendeurEkipMiseAJourTarif = tarif.VendeurEKIP;
            if (vendeurEkipMiseAJourTarif == null)
            {
                return null;
            }

            // A seller reference without an inner VendeurEKIP, or without an e-mail, gives no row,
            // because this row can only be reached by e-mail.
            if (vendeurEkipMiseAJourTarif.VendeurEKIP == null || string.IsNullOrEmpty(vendeurEkipMiseAJourTarif.VendeurEKIP.Email))
            {
                return null;
            }

            return new DestinataireAccordModel
                       {
                           ALAttentionDe = ConstruitALAttentionDe(vendeurEkipMiseAJourTarif.VendeurEKIP),
                           NumeroFax = string.Empty,
                           NumeroFaxEstCoche = false,
                           EMail = vendeurEkipMiseAJourTarif.VendeurEKIP.Email,
                           EMailEstCoche = !string.IsNullOrEmpty(vendeurEkipMiseAJourTarif.VendeurEKIP.Email),
                           IsUsed = true,
                           AfficherDestinataire = false,
                           BoutonAjouterVisible = false,
                           BoutonSupprimerVisible = false
                       };
        }

        public void MiseAJourEtatBoutons(AccordModel model)
        {
            for (var i = 0; i < model.DestinatairesAccord.Count; i++)
            {
                DestinataireAccordModel destinataire = model.DestinatairesAccord[i];
                // The add button shows only on the row that IsLastIndex reports for index i, and
                // only while fewer than three rows exist. The remove button shows on every row
                // except the first. With three rows, no add button shows.
                destinataire.BoutonAjouterVisible = ((IList<DestinataireAccordModel>)model.DestinatairesAccord).IsLastIndex(i) && model.DestinatairesAccord.Count < NB_DESTINATAIRES_MAXIMUM;
                destinataire.BoutonSupprimerVisible = i != 0;
            }
        }

        public void SupprimerDestinataireAccord(AccordModel model, DestinataireAccordModel destinataire)
        {
            // Removal is followed by a recompute, so an add button can reappear once the count
            // falls below three.
            model.DestinatairesAccord.Remove(destinataire);
            MiseAJourEtatBoutons(model);
        }
    }
}
