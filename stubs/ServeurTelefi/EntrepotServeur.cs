// Stand-in for the Telefi business server: its data (read from the data file) and what clients saved during the run.
namespace ServeurTelefi
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using Pribenia.Telefi.Bo.Habilitation;
    using Pribenia.Telefi.Bo.ReseauCommercial;

    public class EntrepotServeur
    {
        private readonly Dictionary<string, XElement> _listes = new Dictionary<string, XElement>(StringComparer.Ordinal);
        private readonly Dictionary<long, DossierServeur> _dossiers = new Dictionary<long, DossierServeur>();
        private long _dernierIdTarif;
        private long _dernierIdTechnique;

        private EntrepotServeur()
        {
        }

        /// <summary>Lock for every read or write of the run's state (users, files).</summary>
        public object Verrou { get; } = new object();

        public string Environnement { get; private set; }

        /// <summary>Date of the data: every referential update date (GetDatesMajReferentiels) gives it.</summary>
        public DateTime DateDonnees { get; private set; }

        /// <summary>Users; password, question and failed attempts change during the run.</summary>
        public List<Utilisateur> Utilisateurs { get; private set; }

        public List<Concession> Concessions { get; private set; }

        public int NombreMaxTentatives { get; private set; }

        public int LongueurMinMotDePasse { get; private set; }

        /// <summary>Age from which a health questionnaire is required.</summary>
        public int AgeQuestionnaireSante { get; private set; }

        /// <summary>Longest agency comment the file accepts (ModifierCommentaireAgence).</summary>
        public int LongueurMaxCommentaireAgence { get; private set; }

        public static EntrepotServeur Charger(string fichier)
        {
            var racine = XDocument.Load(fichier).Root;
            var entrepot = new EntrepotServeur
            {
                Environnement = (string)racine.Attribute("environnement") ?? "RECETTE",
                DateDonnees = (DateTime?)racine.Attribute("dateDonnees") ?? File.GetLastWriteTime(fichier),
                NombreMaxTentatives = (int?)racine.Attribute("nombreMaxTentatives") ?? 3,
                LongueurMinMotDePasse = (int?)racine.Attribute("longueurMinMotDePasse") ?? 8,
                AgeQuestionnaireSante = (int?)racine.Attribute("ageQuestionnaireSante") ?? 65,
                LongueurMaxCommentaireAgence = (int?)racine.Attribute("longueurMaxCommentaireAgence") ?? 250,
                Utilisateurs = LecteurDonnees.LireListe<Utilisateur>(racine.Element("Utilisateurs")),
                Concessions = LecteurDonnees.LireListe<Concession>(racine.Element("Concessions")),
                _dernierIdTarif = (long?)racine.Attribute("premierIdTarification") ?? 100000
            };
            // Files already saved on the server (element Dossiers): one DossierServeur each, with its Tarif.
            foreach (var dossier in LecteurDonnees.LireListe<DossierServeur>(racine.Element("Dossiers")))
            {
                dossier.Tarif.CommentaireDecision = dossier.CommentaireAgence;
                entrepot._dossiers[dossier.Tarif.IdTarification] = dossier;
            }
            foreach (var liste in racine.Elements("Liste"))
            {
                entrepot._listes[Cle((string)liste.Attribute("operation"), (string)liste.Attribute("cle"))] = liste;
            }
            return entrepot;
        }

        /// <summary>
        /// A list of the data file (element Liste, attributes operation and, for keyed lists, cle),
        /// read afresh on each call; an absent list is empty.
        /// </summary>
        public List<T> Liste<T>(string operation, string cle = null)
        {
            XElement element;
            if (!_listes.TryGetValue(Cle(operation, cle), out element))
            {
                return new List<T>();
            }
            lock (_listes)
            {
                return LecteurDonnees.LireListe<T>(element);
            }
        }

        public bool ContientListe(string operation, string cle = null)
        {
            return _listes.ContainsKey(Cle(operation, cle));
        }

        public long NouvelIdTarif()
        {
            lock (Verrou)
            {
                return ++_dernierIdTarif;
            }
        }

        public long NouvelIdTechnique()
        {
            lock (Verrou)
            {
                return ++_dernierIdTechnique;
            }
        }

        /// <summary>Files saved during the run (call under Verrou).</summary>
        public IEnumerable<DossierServeur> Dossiers => _dossiers.Values;

        public DossierServeur Dossier(long idTarification)
        {
            lock (Verrou)
            {
                DossierServeur dossier;
                return _dossiers.TryGetValue(idTarification, out dossier) ? dossier : null;
            }
        }

        public DossierServeur Dossier(string noAffaire)
        {
            lock (Verrou)
            {
                return _dossiers.Values.FirstOrDefault(d => string.Equals(d.Tarif.NoAffaire, noAffaire, StringComparison.OrdinalIgnoreCase));
            }
        }

        public void Ajouter(DossierServeur dossier)
        {
            lock (Verrou)
            {
                _dossiers[dossier.Tarif.IdTarification] = dossier;
            }
        }

        private static string Cle(string operation, string cle)
        {
            return operation + "|" + (cle ?? string.Empty);
        }
    }
}
