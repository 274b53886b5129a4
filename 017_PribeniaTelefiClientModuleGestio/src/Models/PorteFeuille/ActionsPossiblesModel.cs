/*
 * Holds one ActionPossibleModel per action in a single dictionary keyed by private string
 * constants, and the constructor fills it once with all 28 entries. Each named property, such as
 * AfficherDevis or Commander, reads its entry straight from that dictionary. ActionsPossibles
 * hands out the dictionary itself and ToutesLesActionsPossibles hands out its values, so all three
 * views share the same instances. State set on an action through one view is therefore seen
 * through the others. The named getters work only because the constructor registered their key,
 * and nothing else in the class adds or removes entries.
 */
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    public class ActionsPossiblesModel : Infrastructure.UI.MVVM.ModelAbstractBase
    {
        /// <summary>
        /// Definition des clef des action possible.
        /// </summary>
        private const string AFFICHER_DEVIS_KEY = "AfficherDevis";
        /// <summary>
        /// The constants are private, so outside code reaches an entry either through a named
        /// property or by repeating one of these exact string values against ActionsPossibles.
        /// </summary>
        private const string COMMANDER_KEY = "Commander";
        private const string DUPLIQUER_AFFAIRE_KEY = "DupliquerAffaire";
        private const string ENVOYER_DEVIS_KEY = "EnvoyerDevis";
        private const string ETUDIER_AFFAIRE_KEY = "EtudierAffaire";
        private const string GERER_MANDAT_KEY = "GererMandat";
        private const string GERER_NOTES_KEY = "GererNotes";
        private const string GESTION_DEVIS_KEY = "GestionDevis";
        /// <summary>
        /// These three values end in "Key" and the other key strings do not, so a literal lookup
        /// through ActionsPossibles must use "GestionDocKey", not "GestionDoc".
        /// </summary>
        private const string GESTIONDOC_CONTROLE_CONTRAT_KEY = "GestionDocControleContratKey";
        private const string GESTIONDOC_KEY = "GestionDocKey";
        private const string GESTIONDOC_DEMANDERARCHIVAGE_KEY = "GestionDocDemanderArchivageKey";
        private const string IMPRIMER_ACCORD_FINANCEMENT_KEY = "ImprimerAccordFinancement";
        private const string IMPRIMER_DOCUMENT_CONTRACTUEL_KEY = "ImprimerDocumentContractuel";
        private const string IMPRIMER_LIASSE_LIVRAISON_KEY = "ImprimerLiasseLivraison";
        private const string MODIFIER_AFFAIRE_KEY = "ModifierAffaire";
        private const string MODIFIER_GESTION_KEY = "ModifierGestion";
        private const string MODIFIER_GESTIONNAIRE_KEY = "ModifierGestionnaire";
        private const string MODIFIER_SERVICE_GESTION_KEY = "ModifierServiceGestion";
        private const string NOTIFIER_EVENEMENT_KEY = "NotifierEvenement";
        private const string OUVRIR_OUTIL_THEREFORE_KEY = "OuvrirOutilTherefore";
        private const string OUVRIR_OUTIL_VIVACONTACT_KEY = "OuvrirOutilVivaContact";
        private const string OUVRIR_SYNTHESE_AFFAIRE_KEY = "OuvrirSyntheseAffaire";
        private const string PASSER_SANS_SUITE_KEY = "PasserSansSuite";
        private const string REACTIVER_KEY = "Reactiver";
        private const string SIGNER_ELECTRONIQUEMENT_KEY = "SignerElectroniquement";
        /// <summary>
        /// The string stored here differs from the constant's name and equals the name of the
        /// property that reads it below; literal lookups must use this string value.
        /// </summary>
        private const string TRANSFERT_EKIP_KEY = "TransfertToEkip";
        private const string DEBLOCAGE_AFFAIRE_KEY = "DeblocageAffaire";
        private const string INVALIDER_SE_KEY = "InvaliderSE";

        /// <summary>
        /// Only the reference is readonly. The contents are filled in the constructor and stay
        /// mutable, because ActionsPossibles returns this same instance to callers.
        /// </summary>
        private readonly Dictionary<string, ActionPossibleModel> ActionsPossiblesInternal = new Dictionary<string, ActionPossibleModel>();

        /// <summary>
        /// Registers a fresh ActionPossibleModel for every key constant, 28 in all, so each named
        /// getter finds its entry. Dictionary.Add throws ArgumentException on a repeated key, so
        /// two constants with the same string value would make construction fail here instead of
        /// merging two actions.
        /// </summary>
        public ActionsPossiblesModel()
        {
            // The insertion order here does not follow the order of the constants above, and no
            // code in this class depends on either order.
            ActionsPossiblesInternal.Add(AFFICHER_DEVIS_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(DUPLIQUER_AFFAIRE_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(ENVOYER_DEVIS_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(ETUDIER_AFFAIRE_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(GESTION_DEVIS_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(COMMANDER_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(IMPRIMER_ACCORD_FINANCEMENT_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(IMPRIMER_DOCUMENT_CONTRACTUEL_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(IMPRIMER_LIASSE_LIVRAISON_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(MODIFIER_AFFAIRE_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(MODIFIER_GESTION_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(MODIFIER_GESTIONNAIRE_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(MODIFIER_SERVICE_GESTION_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(NOTIFIER_EVENEMENT_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(GERER_NOTES_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(OUVRIR_SYNTHESE_AFFAIRE_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(PASSER_SANS_SUITE_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(REACTIVER_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(SIGNER_ELECTRONIQUEMENT_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(GERER_MANDAT_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(GESTIONDOC_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(GESTIONDOC_DEMANDERARCHIVAGE_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(GESTIONDOC_CONTROLE_CONTRAT_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(OUVRIR_OUTIL_VIVACONTACT_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(OUVRIR_OUTIL_THEREFORE_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(TRANSFERT_EKIP_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(DEBLOCAGE_AFFAIRE_KEY, new ActionPossibleModel());
            ActionsPossiblesInternal.Add(INVALIDER_SE_KEY, new ActionPossibleModel());
        }

        /// <summary>
        /// Returns the live dictionary, not a copy. Replacing an entry changes what the matching
        /// named property returns, and removing one makes that property throw KeyNotFoundException
        /// on its next read.
        /// </summary>
        public Dictionary<string, ActionPossibleModel> ActionsPossibles
        {
            get
            {
                return ActionsPossiblesInternal;
            }
        }

        /// <summary>
        /// Every named getter has this shape: an indexer lookup with its constant that returns the
        /// same instance on each call, so flags set on the result persist for the lifetime of this
        /// model.
        /// </summary>
        public ActionPossibleModel AfficherDevis
        {
            get
            {
                return ActionsPossiblesInternal[AFFICHER_DEVIS_KEY];
            }
        }

        public ActionPossibleModel Commander
        {
            get
            {
                return ActionsPossiblesInternal[COMMANDER_KEY];
            }
        }

        /// <summary>
        /// The property name differs from its key: ControleContrat reads the entry registered under
        /// GESTIONDOC_CONTROLE_CONTRAT_KEY, whose string value ends in "Key".
        /// </summary>
        public ActionPossibleModel ControleContrat
        {
            get
            {
                return ActionsPossiblesInternal[GESTIONDOC_CONTROLE_CONTRAT_KEY];
            }
        }

        public ActionPossibleModel DupliquerAffaire
        {
            get
            {
                return ActionsPossiblesInternal[DUPLIQUER_AFFAIRE_KEY];
            }
        }

        public ActionPossibleModel EnvoyerDevis
        {
            get
            {
                return ActionsPossiblesInternal[ENVOYER_DEVIS_KEY];
            }
        }

        public ActionPossibleModel EtudierAffaire
        {
            get
            {
                return ActionsPossiblesInternal[ETUDIER_AFFAIRE_KEY];
            }
        }

        public ActionPossibleModel GererMandat
        {
            get
            {
                return ActionsPossiblesInternal[GERER_MANDAT_KEY];
            }
        }

        public ActionPossibleModel GererNotes
        {
            get
            {
                return ActionsPossiblesInternal[GERER_NOTES_KEY];
            }
        }

        public ActionPossibleModel GestionDevis
        {
            get
            {
                return ActionsPossiblesInternal[GESTION_DEVIS_KEY];
            }
        }

        public ActionPossibleModel GestionDoc
        {
            get
            {
                return ActionsPossiblesInternal[GESTIONDOC_KEY];
            }
        }

        /// <summary>
        /// DemanderArchivage likewise reads the GESTIONDOC_DEMANDERARCHIVAGE_KEY entry, whose
        /// string value ends in "Key".
        /// </summary>
        public ActionPossibleModel DemanderArchivage
        {
            get
            {
                return ActionsPossiblesInternal[GESTIONDOC_DEMANDERARCHIVAGE_KEY];
            }
        }

        public ActionPossibleModel ImprimerAccordFinancement
        {
            get
            {
                return ActionsPossiblesInternal[IMPRIMER_ACCORD_FINANCEMENT_KEY];
            }
        }

        public ActionPossibleModel ImprimerDocumentContractuel
        {
            get
            {
                return ActionsPossiblesInternal[IMPRIMER_DOCUMENT_CONTRACTUEL_KEY];
            }
        }

        public ActionPossibleModel ImprimerLiasseLivraison
        {
            get
            {
                return ActionsPossiblesInternal[IMPRIMER_LIASSE_LIVRAISON_KEY];
            }
        }

        public ActionPossibleModel ModifierAffaire
        {
            get
            {
                return ActionsPossiblesInternal[MODIFIER_AFFAIRE_KEY];
            }
        }

        public ActionPossibleModel ModifierGestion
        {
            get
            {
                return ActionsPossiblesInternal[MODIFIER_GESTION_KEY];
            }
        }

        public ActionPossibleModel ModifierGestionnaire
        {
            get
            {
                return ActionsPossiblesInternal[MODIFIER_GESTIONNAIRE_KEY];
            }
        }

        public ActionPossibleModel ModifierServiceGestion
        {
            get
            {
                return ActionsPossiblesInternal[MODIFIER_SERVICE_GESTION_KEY];
            }
        }

        public ActionPossibleModel NotifierEvenement
        {
            get
            {
                return ActionsPossiblesInternal[NOTIFIER_EVENEMENT_KEY];
            }
        }

        public ActionPossibleModel OuvrirOutilTherefore
        {
            get
            {
                return ActionsPossiblesInternal[OUVRIR_OUTIL_THEREFORE_KEY];
            }
        }

        public ActionPossibleModel OuvrirOutilVivaContact
        {
            get
            {
                return ActionsPossiblesInternal[OUVRIR_OUTIL_VIVACONTACT_KEY];
            }
        }

        public ActionPossibleModel OuvrirSyntheseAffaire
        {
            get
            {
                return ActionsPossiblesInternal[OUVRIR_SYNTHESE_AFFAIRE_KEY];
            }
        }

        public ActionPossibleModel PasserSansSuite
        {
            get
            {
                return ActionsPossiblesInternal[PASSER_SANS_SUITE_KEY];
            }
        }

        public ActionPossibleModel Reactiver
        {
            get
            {
                return ActionsPossiblesInternal[REACTIVER_KEY];
            }
        }

        public ActionPossibleModel SignerElectroniquement
        {
            get
            {
                return ActionsPossiblesInternal[SIGNER_ELECTRONIQUEMENT_KEY];
            }
        }

        /// <summary>
        /// Values is a live view that holds 28 models after construction and reflects later changes
        /// made through ActionsPossibles. Enumerating it while the dictionary is modified throws
        /// InvalidOperationException, and Dictionary promises no enumeration order.
        /// </summary>
        public IEnumerable<ActionPossibleModel> ToutesLesActionsPossibles
        {
            get
            {
                return ActionsPossiblesInternal.Values;
            }
        }

        public ActionPossibleModel TransfertToEkip
        {
            get
            {
                return ActionsPossiblesInternal[TRANSFERT_EKIP_KEY];
            }
        }
        public ActionPossibleModel DeblocageAffaire
        {
            get
            {
                return ActionsPossiblesInternal[DEBLOCAGE_AFFAIRE_KEY];
            }
        }
        /// <summary>
        /// Adding an action takes three matching edits: a key constant, an Add in the constructor,
        /// and a getter like this one. A getter whose key was never added throws
        /// KeyNotFoundException on its first read.
        /// </summary>
        public ActionPossibleModel InvaliderSE
        {
            get
            {
                return ActionsPossiblesInternal[INVALIDER_SE_KEY];
            }
        }
    }
}
