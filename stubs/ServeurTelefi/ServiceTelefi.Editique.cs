// Stand-in for the Telefi business server: printed documents (Editer*), a small PDF naming the document and the file it is for.
namespace ServeurTelefi
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using PdfSharp.Drawing;
    using PdfSharp.Fonts;
    using PdfSharp.Pdf;
    using PdfSharp.Snippets.Font;
    using Pribenia.Telefi.Bo;
    using Pribenia.Telefi.Bo.Editique;
    using Pribenia.Telefi.Bo.Tarification;

    public partial class ServiceTelefi
    {
        private static readonly object VerrouPolices = new object();

        #region Documents d'un dossier

        public Stream EditerAccordFinancementAgence(Credentials credentials, long idTarification, List<JustificatifAccordFinancement> justificatifs)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarification);
            return Document("Accord de financement (agence)", dossier,
                            (justificatifs ?? new List<JustificatifAccordFinancement>()).Select(j => "Justificatif : " + (j.LibelleSaisieLibre ?? j.CodeRoleTiers)).ToArray());
        }

        /// <summary>Sends the agency's financing agreement to its recipients: recorded on the file.</summary>
        public void EditerAccordFinancementAgenceMultiDiffusion(Credentials credentials, long idTarif, List<JustificatifAccordFinancement> justificatifs, List<DestinataireAccord> destinataires)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarif);
            lock (_entrepot.Verrou)
            {
                EnvoyerMail(dossier, "ACCORD_FINANCEMENT", "Accord de financement", null, (destinataires ?? new List<DestinataireAccord>()).Where(d => d.EnvoyerMail).Select(d => d.Email));
            }
        }

        public Stream EditerAccordFinancementConcession(Credentials credentials, long idTarification)
        {
            Appelant(credentials);
            return Document("Accord de financement (concession)", DossierExistant(idTarification));
        }

        public Stream EditerBonDeCommande(Credentials credentials, long idTarification)
        {
            Appelant(credentials);
            return Document("Bon de commande", DossierExistant(idTarification));
        }

        public Stream EditerDevisAvecDureeValiditee(Credentials credentials, long idTarification, int dureeValiditee)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarification);
            return Document("Devis", dossier, "Valable jusqu'au " + DateTime.Today.AddDays(dureeValiditee).ToString("d", CultureInfo.GetCultureInfo("fr-FR")));
        }

        /// <summary>
        /// One quote for several files. The client asks for the PDF back with envoiPdf true (the portfolio opens it) and
        /// for the e-mail variant with false: the quote is then sent to the recipients (recorded on each file).
        /// </summary>
        public Stream EditerDevisPFP(Credentials credentials, List<long> listeTarif, string justificatifDemande, bool envoiPdf, List<string> destinataires, bool justificatifCautionDemande, string corpsMail)
        {
            Appelant(credentials);
            var dossiers = (listeTarif ?? new List<long>()).Select(DossierExistant).ToList();
            if (dossiers.Count == 0)
            {
                throw ErreurMetier(CodeDossierInconnu, "Aucun dossier pour le devis.");
            }
            if (!envoiPdf)
            {
                lock (_entrepot.Verrou)
                {
                    foreach (var dossier in dossiers)
                    {
                        EnvoyerMail(dossier, "DEVIS_PFP", "Devis plan de financement", corpsMail, destinataires);
                    }
                }
            }
            var lignes = dossiers.Skip(1).Select(d => "Dossier n° " + d.Tarif.IdTarification).ToList();
            if (!string.IsNullOrEmpty(justificatifDemande))
            {
                lignes.Add("Justificatifs demandés : " + justificatifDemande);
            }
            return Document("Devis plan de financement", dossiers[0], lignes.ToArray());
        }

        public Stream EditerDocumentsContractuelsRectoVersoByNumeroAffaire(Credentials credentials, string numeroAffaire, bool estRectoVerso)
        {
            Appelant(credentials);
            var dossier = _entrepot.Dossier(numeroAffaire);
            if (dossier == null)
            {
                throw ErreurMetier(CodeDossierInconnu, "Affaire inconnue : " + numeroAffaire);
            }
            return Document("Documents contractuels", dossier, estRectoVerso ? "Impression recto verso" : "Impression recto");
        }

        public Stream EditerDocumentsContractuelsRectoVersoByTarification(Credentials credentials, TarifIdentifiant tarification, bool estRectoVerso)
        {
            Appelant(credentials);
            return Document("Documents contractuels", DossierExistant(tarification), estRectoVerso ? "Impression recto verso" : "Impression recto");
        }

        public Stream EditerFicheControle(Credentials credentials, TarifIdentifiant tarifIdentifiant)
        {
            Appelant(credentials);
            var dossier = DossierExistant(tarifIdentifiant);
            List<string> manquants;
            lock (_entrepot.Verrou)
            {
                manquants = ControleContrat(dossier).DocumentsManquants;
            }
            return Document("Fiche de contrôle", dossier, manquants.Select(m => "Pièce manquante : " + m).ToArray());
        }

        public Stream EditerFicheDecision(Credentials credentials, long idTarification)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarification);
            string[] lignes;
            lock (_entrepot.Verrou)
            {
                lignes = dossier.Decisions.Select(d => string.Format("Décision {0} du {1:d} par {2}", d.CodDecision, d.DatDecision, d.Decideur)).ToArray();
            }
            return Document("Fiche décision", dossier, lignes);
        }

        public Stream EditerLiasseLivraison(Credentials credentials, TarifIdentifiant tarification, bool estRectoVerso)
        {
            Appelant(credentials);
            return Document("Liasse de livraison", DossierExistant(tarification), estRectoVerso ? "Impression recto verso" : "Impression recto");
        }

        public Stream EditerMandat(Credentials credentials, long idTarification)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarification);
            string[] lignes;
            lock (_entrepot.Verrou)
            {
                lignes = dossier.Mandats.Select(m => "Mandat RUM " + m.NoRum + (m.DateSignature.HasValue ? " signé le " + m.DateSignature.Value.ToString("d", CultureInfo.GetCultureInfo("fr-FR")) : string.Empty)).ToArray();
            }
            return Document("Mandat de prélèvement", dossier, lignes);
        }

        /// <summary>The price tag of a file the client sends (not saved), with the options it lists.</summary>
        public Stream EditerPortePrixDirect(Credentials credentials, List<string> listeOptions, Tarif tarification)
        {
            Appelant(credentials);
            if (tarification == null)
            {
                throw ErreurMetier(CodeDossierInconnu, "Aucune tarification pour le porte-prix.");
            }
            var dossier = new DossierServeur { Tarif = tarification };
            return Document("Porte-prix", dossier, (listeOptions ?? new List<string>()).Select(o => "Option : " + o).ToArray());
        }

        /// <summary>
        /// The customer's supporting documents in a zip archive, as the client saves them: a PDF listing those expected on
        /// the file, and each identity document received for a party.
        /// </summary>
        public Stream ObtenirJustificatifsClient(Credentials credentials, TarifIdentifiant tarifIdentifiant)
        {
            Appelant(credentials);
            var dossier = DossierExistant(tarifIdentifiant);
            string[] lignes;
            Dictionary<int, byte[]> piecesIdentite;
            lock (_entrepot.Verrou)
            {
                lignes = dossier.PiecesAttendues.Select(p => string.Format("{0} : {1}", p.Libelle, p.Statut)).ToArray();
                piecesIdentite = new Dictionary<int, byte[]>(dossier.PiecesIdentite);
            }
            var flux = new MemoryStream();
            using (var archive = new ZipArchive(flux, ZipArchiveMode.Create, true))
            {
                using (var entree = archive.CreateEntry("Justificatifs client.pdf").Open())
                using (var liste = Document("Justificatifs client", dossier, lignes))
                {
                    liste.CopyTo(entree);
                }
                foreach (var piece in piecesIdentite)
                {
                    using (var entree = archive.CreateEntry(string.Format("Pièce d'identité {0}.pdf", piece.Key)).Open())
                    {
                        entree.Write(piece.Value, 0, piece.Value.Length);
                    }
                }
            }
            flux.Position = 0;
            return flux;
        }

        #endregion

        #region PDF

        /// <summary>A one-page PDF: the document name, the file it is for and the given lines.</summary>
        internal static Stream Document(string nomDocument, DossierServeur dossier, params string[] lignes)
        {
            InitialiserPolices();
            var tarif = dossier.Tarif;
            var texte = new List<string>
            {
                "Dossier n° " + tarif.IdTarification + (string.IsNullOrEmpty(tarif.NoAffaire) ? string.Empty : " - affaire " + tarif.NoAffaire),
                "Statut : " + tarif.Statut,
                "Contractant : " + (tarif.ToTarifList().Contractant ?? string.Empty),
                "Montant financé TTC : " + tarif.MontantAFinancerTTC.ToString("N2", CultureInfo.GetCultureInfo("fr-FR")),
                "Édité le " + DateTime.Now.ToString("g", CultureInfo.GetCultureInfo("fr-FR"))
            };
            texte.AddRange(lignes ?? new string[0]);

            var document = new PdfDocument();
            document.Info.Title = nomDocument + " - dossier " + tarif.IdTarification;
            document.Info.Author = "Serveur Telefi de remplacement";
            var page = document.AddPage();
            using (var graphique = XGraphics.FromPdfPage(page))
            {
                var titre = new XFont("Segoe WP", 16, XFontStyleEx.Bold);
                var corps = new XFont("Segoe WP", 10, XFontStyleEx.Regular);
                graphique.DrawString(nomDocument, titre, XBrushes.Black, new XPoint(50, 60));
                var y = 90.0;
                foreach (var ligne in texte)
                {
                    graphique.DrawString(ligne, corps, XBrushes.Black, new XPoint(50, y));
                    y += 16;
                }
            }
            var flux = new MemoryStream();
            document.Save(flux, false);
            flux.Position = 0;
            return flux;
        }

        private static void InitialiserPolices()
        {
            lock (VerrouPolices)
            {
                if (GlobalFontSettings.FontResolver == null)
                {
                    GlobalFontSettings.FontResolver = new SegoeWpFontResolver();
                }
            }
        }

        #endregion
    }
}
