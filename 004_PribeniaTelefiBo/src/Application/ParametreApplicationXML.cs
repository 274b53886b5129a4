/*
 * Turns an XML parameter value into a list of financing limits and uses it to filter which
 * financing types a request may use. The ListParametreLimite getter parses ValeurXML on first
 * read, but only when CodeParametre is LIMITE_OPV, and keeps the result until ValeurXML is set
 * again. GetListFinancementPossibles takes the first limit matching the nature and market codes.
 * It asks that ParametreApplicationXMLLimite for the conditions matching the engine size and
 * new-or-used state, then keeps each TypeFinancement whose product and pricing type appear among
 * them. ListTypeFinancement is not filled from the XML, so the caller must assign it before
 * filtering.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pribenia.Tortetec.Technique.Logging.Log4net;
using Pribenia.Telefi.Bo.Tarification;
using System.Xml;

namespace Pribenia.Telefi.Bo.Application
{
    /// <summary>
    /// Only the DataMember properties belong to the data contract, so neither the parsed limit list
    /// nor ListTypeFinancement is serialized; a deserialized instance reparses its limits on first
    /// read.
    /// </summary>
    [DataContract(Namespace = "")]
    public class ParametreApplicationXML
    {
        #region Private Properties
        /// <summary>
        /// The CODE_PARAMETRE of the entity
        /// </summary>
        private string _codeParametre;
        /// <summary>
        /// The CODE_APPLICATION of the entity
        /// </summary>
        private string _codeApplication;
        /// <summary>
        /// The DESCRIPTION of the entity
        /// </summary>
        private string _description;
        /// <summary>
        /// The VALEUR_XML of the entity
        /// </summary>
        private string _valeurXML;
        /// <summary>
        /// The DATE_DEBUT of the entity
        /// </summary>
        private DateTime _DateDebut;
        /// <summary>
        /// The DATE_FIN of the entity
        /// </summary>
        private DateTime? _DateFin;
        /// <summary>
        /// The DATE_CREATION of the entity
        /// </summary>
        private DateTime _DateCreation;
        /// <summary>
        /// The DATE_MODIFICATION of the entity
        /// </summary>
        private DateTime? _DateModification;
        /// <summary>
        /// The UTILISATEUR_CREATION of the entity
        /// </summary>
        private string _UtilisateurCreation;
        /// <summary>
        /// The UTILISATEUR_MODIFICATION of the entity
        /// </summary>
        private string _UtilisateurModification;
        /// <summary>
        /// The CODE_MARCHE of the entity
        /// </summary>
        private string _CodeMarche;

        /// <summary>
        /// Cache of parsed limits, where null means not yet parsed; the ListParametreLimite getter
        /// fills it from ValeurXML and the ValeurXML setter resets it to null.
        /// </summary>
        private List<ParametreApplicationXMLLimite> _listParametreLimite;

        /// <summary>
        /// Candidate financing types for GetListFinancementPossibles; nothing in this class fills
        /// it, and that method enumerates it with foreach, which throws NullReferenceException if
        /// it was never assigned.
        /// </summary>
        private List<TypeFinancement> _listTypeFinancement;

        #endregion

        #region Constructors
        /// <summary>
        /// Class constructor
        /// </summary>
        public ParametreApplicationXML()
        {

        }

        /// <summary>
        /// Class constructor
        /// </summary>
        ///<param name="tCodeTypeParametre">The CODE_TYPE_PARAMETRE of this entity</param> 
        ///<param name="tCodeParametreXML">The CODE_PARAMETRE of this entity</param> 

        public ParametreApplicationXML(string tCodeTypeParametre, string tCodeParametreXML)
        {

            // The second argument becomes CodeParametre, which the ListParametreLimite getter
            // checks before it parses ValeurXML.
            _codeParametre = tCodeParametreXML;

        }
        #endregion

        #region Public properties

        /// <summary>
        /// List d'objets représentant les conditions de toutes les limites de financement
        /// </summary>
        public List<ParametreApplicationXMLLimite> ListParametreLimite
        {
            get
            {
                // Parses only when nothing is cached and the trimmed CodeParametre equals
                // LIMITE_OPV ignoring case, so " limite_opv " qualifies. For any other code the
                // getter returns whatever was assigned, possibly null. CodeParametre must be
                // non-null here while nothing is cached, because it is trimmed.
                if (_listParametreLimite == null && CodeParametre.Trim().Equals("LIMITE_OPV", StringComparison.OrdinalIgnoreCase))
                {
                    LoadLimitesEntities();
                }
                return _listParametreLimite;
            }
            set
            {
                // An assigned list is returned as is, without any parsing, until ValeurXML is set
                // again and clears it.
                _listParametreLimite = value;
            }
        }

        /// <summary>
        /// Rebuilds the limit list from ValeurXML. It creates one ParametreApplicationXMLLimite per
        /// Limite element, in document order, and gives each one a condition for every Financement
        /// that has a Tarification child. A value that is empty after trimming is logged as fatal
        /// and raises an exception.
        /// </summary>
        private void LoadLimitesEntities()
        {
            // The field is assigned before parsing starts. If LoadXml or a number conversion then
            // throws, the getter finds a non-null, partly filled list and does not parse again
            // until ValeurXML is set.
            _listParametreLimite = new List<ParametreApplicationXMLLimite>();
            // Trimming makes a whitespace-only value count as absent; a null ValeurXML throws
            // NullReferenceException at this call.
            string valeurSerialisee = ValeurXML.Trim();
            if (!string.IsNullOrEmpty(valeurSerialisee))
            {
                var doc = new XmlDocument();
                // With no resolver, loading fetches no external DTDs or entities referenced by the
                // stored XML.
                doc.XmlResolver = null;
                // LoadXml throws XmlException on malformed text, leaving the list assigned above
                // empty.
                doc.LoadXml(valeurSerialisee);
                // The path //Limite matches Limite elements at any depth, and their order becomes
                // the list order that GetParametreLimite searches first to last.
                foreach (XmlNode limiteNode in doc.SelectNodes("//Limite"))
                {
                    #region parsing d'une balise limite condition
                    ParametreApplicationXMLLimite limite = new ParametreApplicationXMLLimite();
                    // The limit is added before its fields are read. A Limite without Conditions
                    // therefore stays in the list with null codes and matches every nature and
                    // market.
                    _listParametreLimite.Add(limite);
                    XmlNode conditionsNode = limiteNode.SelectSingleNode("Conditions");
                    if (conditionsNode != null)
                    {
                        // The nature code is copied verbatim; without a NatureBien/Code element,
                        // CodeNature stays null and the limit applies to any nature.
                        XmlNode codeNatureBienNode = conditionsNode.SelectSingleNode("NatureBien/Code");
                        if (codeNatureBienNode != null)
                            limite.CodeNature = codeNatureBienNode.InnerText;

                        XmlNode codeMarcheNode = conditionsNode.SelectSingleNode("Marche");
                        if (codeMarcheNode != null)
                        {
                            // Only the exact texts AUTO, MOTO and LOISIRS map to A, M and L,
                            // compared case-sensitively. Any other text, including one with
                            // surrounding whitespace, leaves CodeMarche null, which
                            // GetParametreLimite treats as matching every market.
                            if (codeMarcheNode.InnerText == "AUTO")
                                limite.CodeMarche = "A";
                            if (codeMarcheNode.InnerText == "MOTO")
                                limite.CodeMarche = "M";
                            if (codeMarcheNode.InnerText == "LOISIRS")
                                limite.CodeMarche = "L";
                        }
                    }
                    // The path is relative to the current Limite, and each Financement under
                    // Cadre/Financements yields one condition.
                    foreach (XmlNode cadreFinancementNode in limiteNode.SelectNodes("Cadre/Financements/Financement"))
                    {
                        ParametreApplicationXMLLimiteCondition condition = new ParametreApplicationXMLLimiteCondition();

                        XmlNode conditionsFinancementNode = cadreFinancementNode.SelectSingleNode("Conditions");
                        if (conditionsFinancementNode != null)
                        {
                            // GetAttribute returns an empty string for a missing attribute, so
                            // absent bounds stay null. Convert.ToInt32 throws FormatException on
                            // non-numeric text such as "12a".
                            XmlElement ageBienNode = (XmlElement)conditionsFinancementNode.SelectSingleNode("AgeBien");
                            if (ageBienNode != null)
                            {
                                if (!string.IsNullOrEmpty(ageBienNode.GetAttribute("Mini")))
                                    condition.AgeBienMini = Convert.ToInt32(ageBienNode.GetAttribute("Mini"));
                                if (!string.IsNullOrEmpty(ageBienNode.GetAttribute("Maxi")))
                                    condition.AgeBienMaxi = Convert.ToInt32(ageBienNode.GetAttribute("Maxi"));
                                if (!string.IsNullOrEmpty(ageBienNode.GetAttribute("Fin")))
                                    condition.AgeBienFin = Convert.ToInt32(ageBienNode.GetAttribute("Fin"));
                            }

                            // Engine-size bounds follow the same rules; a null bound leaves that
                            // side open in GetConditionsApplicables.
                            XmlElement cylindreeNode = (XmlElement)conditionsFinancementNode.SelectSingleNode("Cylindree");
                            if (cylindreeNode != null)
                            {
                                if (!string.IsNullOrEmpty(cylindreeNode.GetAttribute("Mini")))
                                    condition.CylindreeMini = Convert.ToInt32(cylindreeNode.GetAttribute("Mini"));
                                if (!string.IsNullOrEmpty(cylindreeNode.GetAttribute("Maxi")))
                                    condition.CylindreeMaxi = Convert.ToInt32(cylindreeNode.GetAttribute("Maxi"));
                            }
                        }
                        // The condition is added only inside this block, so a Financement without
                        // Tarification contributes nothing even when it has Conditions.
                        XmlNode tarificationNode = cadreFinancementNode.SelectSingleNode("Tarification");
                        if (tarificationNode != null)
                        {
                            XmlNode codeProduitsNode = tarificationNode.SelectSingleNode("CodeProduit");
                            if (codeProduitsNode != null)
                            {
                                // Only CRED and LOA are copied. Any other code leaves
                                // ProduitFinancier null, which then matches only a TypeFinancement
                                // whose ProduitFinancier is also null.
                                if (codeProduitsNode.InnerText == "CRED")
                                    condition.ProduitFinancier = "CRED";
                                if (codeProduitsNode.InnerText == "LOA")
                                    condition.ProduitFinancier = "LOA";
                            }
                            XmlNode typeFinancemeNode = tarificationNode.SelectSingleNode("TypeFinance");
                            if (typeFinancemeNode != null)
                            {
                                // Only "1" and "2" are copied into TypeTarifcation; other values
                                // leave it null.
                                if (typeFinancemeNode.InnerText == "1")
                                    condition.TypeTarifcation = "1";
                                if (typeFinancemeNode.InnerText == "2")
                                    condition.TypeTarifcation = "2";
                            }
                            // The usage text is copied verbatim whenever the element exists, even
                            // when it is empty.
                            XmlElement usageNode = (XmlElement)tarificationNode.SelectSingleNode("Usage");
                            if (usageNode != null)
                                condition.CodeUsageBien = usageNode.InnerText;
                            limite.ListParametreLimiteCondition.Add(condition);

                        }

                    }
                    #endregion
                }
            }
            else
            {
                // The empty list assigned at the start stays cached, so a later read of
                // ListParametreLimite returns it without logging or throwing again.
                log.Fatal("Données XML (XML_LIMITE) de limite absente de la table OSC_APP_PARAMETRE_XML");
                throw new Exception("Données XML (XML_LIMITE) de limite absente de la table OSC_APP_PARAMETRE_XML");
            }
        }
        public List<TypeFinancement> ListTypeFinancement
        {
            get { return _listTypeFinancement; }
            set { _listTypeFinancement = value; }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Obtenir les types de financements pour une demande donnée qui sont possibles en fonction des limites definies dans la table OSC_APP_PARAMETRE_XML
        /// </summary>
        /// <returns>La liste des types de financements possibles</returns>
        public List<TypeFinancement> GetListFinancementPossibles(string codeNatureBien, string codeMarche, int cylindree, bool etatBienNeuf)
        {
            // Returns this empty list when no limit matches. Otherwise the result keeps the order
            // of ListTypeFinancement, with each entry appearing at most once.
            List<TypeFinancement> listePossibles = new List<TypeFinancement>();
            ParametreApplicationXMLLimite limite = this.GetParametreLimite(codeNatureBien, codeMarche);
            if (limite != null)
            {
                // For cylindree 600 with conditions (LOA, "1", Cylindree 500 to open) and (CRED,
                // "2", 0 to 400), only the first survives. A TypeFinancement with LOA and "1" is
                // kept and one with CRED and "2" is not.
                List<ParametreApplicationXMLLimiteCondition> listConditions = limite.GetConditionsApplicables(cylindree, etatBienNeuf);
                foreach (TypeFinancement financement in ListTypeFinancement)
                {
                    // Find returns null when no condition has both the same product and the same
                    // pricing type under string equality, so that financing type is skipped.
                    if (listConditions.Find(delegate(ParametreApplicationXMLLimiteCondition condition)
                    {
                        if (financement.ProduitFinancier == condition.ProduitFinancier && financement.TypeTarification == condition.TypeTarifcation)
                            return true;
                        return false;
                    }) != null)
                        listePossibles.Add(financement);
                }
            }
            return listePossibles;
        }

        /// <summary>
        /// Returns the first limit in list order whose nature and market each either match exactly
        /// or are null, or null when none does. This relies on ListParametreLimite being non-null,
        /// since Find is called on it directly.
        /// </summary>
        public ParametreApplicationXMLLimite GetParametreLimite(string codeNatureBien, string codeMarche)
        {
            return ListParametreLimite.Find(delegate(ParametreApplicationXMLLimite limite)
            {
                // A limit with CodeNature null and CodeMarche "M" matches any nature for market
                // "M". If it comes first in the list, it also hides a later, more specific limit
                // for the same market.
                if ((limite.CodeNature == null || limite.CodeNature == codeNatureBien) && (limite.CodeMarche == null || limite.CodeMarche == codeMarche))
                    return true;
                return false;
            });
        }

        #endregion
        #region Logger

        /// <summary>
        /// Logger ajouter automatiquement,
        /// si thread-safety souhaité enlever readonly et l'initialiser ailleurs
        /// </summary>
        static readonly IPribeniaLog log = PribeniaLogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion



        #region Serialized members
        /// <summary>
        /// The CODE_PARAMETRE of this entity
        /// </summary>
        [DataMember()]
        public string CodeParametre
        {
            get { return _codeParametre; }
            set { _codeParametre = value; }
        }
        /// <summary>
        /// The CODE_APPLICATION of this entity
        /// </summary>
        [DataMember()]
        public string CodeApplication
        {
            get { return _codeApplication; }
            set { _codeApplication = value; }
        }
        /// <summary>
        /// The DESCRIPTION of this entity
        /// </summary>
        [DataMember()]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// The VALEUR_XML of this entity
        /// </summary>
        [DataMember()]
        public string ValeurXML
        {
            get { return _valeurXML; }
            set
            {
                // Assigning ValeurXML also discards a list that was set directly through
                // ListParametreLimite.
                _valeurXML = value;
                //invalidation de la liste des limites pour la prochaine demande
                _listParametreLimite = null;
            }
        }
        /// <summary>
        /// The DATE_DEBUT of this entity
        /// </summary>
        [DataMember()]
        public DateTime DateDebut
        {
            get { return _DateDebut; }
            set { _DateDebut = value; }
        }
        /// <summary>
        /// The DATE_FIN of this entity
        /// </summary>
        [DataMember()]
        public DateTime? DateFin
        {
            get { return _DateFin; }
            set { _DateFin = value; }
        }
        /// <summary>
        /// The DATE_CREATION of this entity
        /// </summary>
        [DataMember()]
        public DateTime DateCreation
        {
            get { return _DateCreation; }
            set { _DateCreation = value; }
        }
        /// <summary>
        /// The DATE_MODIFICATION of this entity
        /// </summary>
        [DataMember()]
        public DateTime? DateModification
        {
            get { return _DateModification; }
            set { _DateModification = value; }
        }
        /// <summary>
        /// The UTILISATEUR_CREATION of this entity
        /// </summary>
        [DataMember()]
        public string UtilisateurCreation
        {
            get { return _UtilisateurCreation; }
            set { _UtilisateurCreation = value; }
        }
        /// <summary>
        /// The UTILISATEUR_MODIFICATION of this entity
        /// </summary>
        [DataMember()]
        public string UtilisateurModification
        {
            get { return _UtilisateurModification; }
            set { _UtilisateurModification = value; }
        }
        /// <summary>
        /// The CODE_MARCHE of this entity
        /// </summary>
        [DataMember()]
        public string CodeMarche
        {
            get { return _CodeMarche; }
            set { _CodeMarche = value; }
        }

        #endregion
    }

    /// <summary>
    /// One parsed Limite element: optional nature and market codes, where null means any, plus the
    /// financing conditions read from its Financement children.
    /// </summary>
    public class ParametreApplicationXMLLimite
    {
        #region propriétés de la limite

        public string CodeNature { get; set; }

        public string CodeMarche { get; set; }

        /// <summary>
        /// Initialised at construction so that LoadLimitesEntities can add conditions straight
        /// after creating the limit.
        /// </summary>
        private List<ParametreApplicationXMLLimiteCondition> _listParametreLimiteCondition = new List<ParametreApplicationXMLLimiteCondition>();

        public List<ParametreApplicationXMLLimiteCondition> ListParametreLimiteCondition
        {
            get { return _listParametreLimiteCondition; }
            set { _listParametreLimiteCondition = value; }
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Renvoit la liste des conditions qui sont applicables consiédrant la cylindree en entrée
        /// </summary>
        /// <param name="cylindree">La cylindree de la demande</param>
        /// <param name="etatBienNeuf"> indique que le bien est à l'ktat neuf</param>
        /// <returns></returns>
        public List<ParametreApplicationXMLLimiteCondition> GetConditionsApplicables(int cylindree, bool etatBienNeuf)
        {
            // Keeps the conditions whose engine-size bounds contain cylindree inclusively,
            // treating a null bound as open; then, for a used good, it drops those with
            // AgeBienMaxi equal to 0. With Mini 125 and Maxi null, cylindree 500 passes and 50
            // does not.
            return this.ListParametreLimiteCondition.FindAll(delegate(ParametreApplicationXMLLimiteCondition condition)
           { if ((condition.CylindreeMini == null || condition.CylindreeMini <= cylindree) && (condition.CylindreeMaxi == null || cylindree <= condition.CylindreeMaxi)) return true; return false; })
           .FindAll(delegate(ParametreApplicationXMLLimiteCondition condition)
           { if (!etatBienNeuf && condition.AgeBienMaxi == 0) return false; return true; });
        }

        #endregion

        #region Methodes bis
        /// <summary>
        /// Renvoit la liste des conditions qui sont applicables consiédrant la cylindree en entrée
        /// </summary>
        /// <param name="prodFinancier">le code produit financier</param>
        /// <param name="typeTarif">le type de tarification (HT TTC)</param>
        /// <param name="cylindree">La cylindree de la demande</param>
        /// <param name="etatBienNeuf"> indique que le bien est à l'ktat neuf</param>
        /// <returns></returns>
        public List<ParametreApplicationXMLLimiteCondition> GetConditionsApplicables(string prodFinancier, string typeTarif, int cylindree, bool etatBienNeuf)
        {
            // Narrows first to exact ProduitFinancier and TypeTarifcation matches, with null
            // matching only null, then applies the same engine-size and age filters as the other
            // overload.
            return this.ListParametreLimiteCondition.FindAll(delegate(ParametreApplicationXMLLimiteCondition condition)
           {
               if (condition.ProduitFinancier == prodFinancier
                   && condition.TypeTarifcation == typeTarif)
                   return true;
               return false;
           }).
           FindAll(delegate(ParametreApplicationXMLLimiteCondition condition)
           {
               if ((condition.CylindreeMini == null || condition.CylindreeMini <= cylindree)
                   && (condition.CylindreeMaxi == null || cylindree <= condition.CylindreeMaxi))
                   return true;
               return false;
           })
           .FindAll(delegate(ParametreApplicationXMLLimiteCondition condition)
           {
               // A condition whose AgeBienMaxi is 0 applies only when etatBienNeuf is true; a null
               // AgeBienMaxi is not equal to 0, so it is kept for used goods.
               if (!etatBienNeuf
                   && condition.AgeBienMaxi == 0)
                   return false;
               return true;
           });
        }

        #endregion

    }



    /// <summary>
    /// Holds one financing condition; each nullable bound stays null when the XML attribute is
    /// missing or empty.
    /// </summary>
    public class ParametreApplicationXMLLimiteCondition
    {

        public int? AgeBienMini { get; set; }

        /// <summary>
        /// Of the three age values, only this one is tested by GetConditionsApplicables.
        /// </summary>
        public int? AgeBienMaxi { get; set; }

        public int? AgeBienFin { get; set; }

        /// <summary>
        /// This value and CylindreeMaxi are inclusive bounds on the requested engine size.
        /// </summary>
        public int? CylindreeMini { get; set; }

        public int? CylindreeMaxi { get; set; }

        public string ProduitFinancier { get; set; }
        /// <summary>
        /// After parsing, this holds "1", "2" or null, and it is compared with
        /// TypeFinancement.TypeTarification.
        /// </summary>
        public string TypeTarifcation { get; set; }
        public string CodeUsageBien { get; set; }
    }
}
