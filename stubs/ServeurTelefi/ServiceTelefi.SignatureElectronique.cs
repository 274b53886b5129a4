// Stand-in for the Telefi business server: the electronic-signature steps of a file, recorded on it and read back.
namespace ServeurTelefi
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Pribenia.Telefi.Bo;
    using Pribenia.Telefi.Bo.Editique;
    using Pribenia.Telefi.Bo.SignatureElectronique;

    public partial class ServiceTelefi
    {
        private readonly Dictionary<string, string> _jetonsSignature = new Dictionary<string, string>();

        /// <summary>A token for the caller, required to start a signature.</summary>
        public string GenererAuthenticationToken(Credentials credentials)
        {
            var utilisateur = Appelant(credentials);
            var jeton = "SE-" + Guid.NewGuid().ToString("N");
            lock (_entrepot.Verrou)
            {
                _jetonsSignature[jeton] = utilisateur.Login;
            }
            return jeton;
        }

        /// <summary>Starts the signature of the file with a token of the caller; returns the signature's reference.</summary>
        public string InitialiserSignatureElectronique(Credentials credentials, string token, string tarifId, TypeLiasseEnum typeLiasse, TypeParcoursSignatureElectroniqueEnum typeParcoursSignatureElectronique)
        {
            var utilisateur = Appelant(credentials);
            var dossier = DossierParIdAffaire(tarifId);
            lock (_entrepot.Verrou)
            {
                string porteur;
                if (token == null || !_jetonsSignature.TryGetValue(token, out porteur) || !string.Equals(porteur, utilisateur.Login, StringComparison.OrdinalIgnoreCase))
                {
                    throw ErreurMetier(CodeDonneeInconnue, "Jeton de signature inconnu pour cet utilisateur.");
                }
                dossier.SignatureElectronique = string.Format("SE-{0}-{1}", dossier.Tarif.IdTarification, typeLiasse);
                dossier.ParcoursSignature = typeParcoursSignatureElectronique;
                dossier.SignatureTerminee = false;
                Etape(dossier, "SignatureInitialisee " + typeParcoursSignatureElectronique);
                return dossier.SignatureElectronique;
            }
        }

        public void EnregistreSupportDurable(Credentials credentials, long idTarification, ReponsesSupportDurable reponseSupportDurable)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarification);
            lock (_entrepot.Verrou)
            {
                dossier.SupportDurable = reponseSupportDurable;
                Etape(dossier, "SupportDurable");
                TerminerSiComplet(dossier);
            }
        }

        public void EnregistrerPieceIdentite(Credentials credentials, long idTarification, int codeTiers, byte[] contenu)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarification);
            if (contenu == null || contenu.Length == 0)
            {
                throw ErreurMetier(CodeDonneeInconnue, "Pièce d'identité vide.");
            }
            lock (_entrepot.Verrou)
            {
                dossier.PiecesIdentite[codeTiers] = contenu;
                Etape(dossier, "PieceIdentite " + codeTiers);
                TerminerSiComplet(dossier);
            }
        }

        /// <summary>Required until the party's identity document was received, unless the agency unblocked it.</summary>
        public bool PieceIdentiteRequise(Credentials credentials, long idTarification, int codeTiers)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarification);
            lock (_entrepot.Verrou)
            {
                return !dossier.PieceIdentiteDebloquee && !dossier.PiecesIdentite.ContainsKey(codeTiers);
            }
        }

        public bool SignatureEnCoursEstTerminee(Credentials credentials, long idTarification)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarification);
            lock (_entrepot.Verrou)
            {
                return dossier.SignatureElectronique != null && dossier.SignatureTerminee;
            }
        }

        public bool ExisteSignatureTerminee(Credentials credentials, long idTarification)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarification);
            lock (_entrepot.Verrou)
            {
                return dossier.SignatureTerminee || dossier.EtapesSignature.Any(e => e.Key == "SignatureTerminee");
            }
        }

        public void InvaliderSE(Credentials credentials, long idTarif)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarif);
            lock (_entrepot.Verrou)
            {
                dossier.SignatureElectronique = null;
                dossier.SignatureTerminee = false;
                dossier.SupportDurable = null;
                dossier.PiecesIdentite.Clear();
                dossier.Tarif.IsOffreElectroniqueSignee = false;
                Etape(dossier, "SignatureInvalidee");
            }
        }

        public void EnvoiMailAccesSignatureElectronique(Credentials credentials, long idTarif)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarif);
            lock (_entrepot.Verrou)
            {
                EnvoyerMail(dossier, "ACCES_SE", "Accès à la signature électronique", dossier.SignatureElectronique, null);
            }
        }

        public void EnvoiMailAccesSignatureElectroniqueADistance(Credentials credentials, long idTarif, TypeParcoursSignatureElectroniqueEnum typeParcoursSE, List<string> adressesDestinataires)
        {
            Appelant(credentials);
            var dossier = SignatureEnCours(idTarif);
            lock (_entrepot.Verrou)
            {
                EnvoyerMail(dossier, "ACCES_SE_DISTANCE", "Accès à la signature électronique (" + typeParcoursSE + ")", dossier.SignatureElectronique, adressesDestinataires);
            }
        }

        /// <summary>Distance selling (VAD): the dispatch date is today; otherwise there is none.</summary>
        public DateTime? MettreAJourFlagVADEtDateLivraison(Credentials credentials, long idTarif, bool VAD)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarif);
            lock (_entrepot.Verrou)
            {
                dossier.DateExpedition = VAD ? DateTime.Today : (DateTime?)null;
                Etape(dossier, VAD ? "VAD" : "NonVAD");
                return dossier.DateExpedition;
            }
        }

        /// <summary>The paper copy of the electronic offer.</summary>
        public Stream GetOffreElectroniquePapier(Credentials credentials, long idTarification)
        {
            Appelant(credentials);
            var dossier = DossierExistant(idTarification);
            return Document("Offre électronique (version papier)", dossier, "Signature : " + (dossier.SignatureElectronique ?? "non initialisée"));
        }

        private DossierServeur SignatureEnCours(long idTarification)
        {
            var dossier = DossierExistant(idTarification);
            if (dossier.SignatureElectronique == null)
            {
                throw ErreurMetier(CodeDonneeInconnue, "Aucune signature électronique en cours sur le dossier " + idTarification);
            }
            return dossier;
        }

        /// <summary>
        /// A started signature is complete once the durable-medium answers and an identity document (unless unblocked)
        /// are in. The tunnel records them before any signature is started: they wait on the file.
        /// </summary>
        private void TerminerSiComplet(DossierServeur dossier)
        {
            if (dossier.SignatureElectronique != null && dossier.SupportDurable != null && (dossier.PieceIdentiteDebloquee || dossier.PiecesIdentite.Count > 0))
            {
                dossier.SignatureTerminee = true;
                dossier.Tarif.IsOffreElectroniqueSignee = true;
                Etape(dossier, "SignatureTerminee");
            }
        }
    }
}
