/*
 * Reads the XML document of société de gestion assignments and turns it, for each configured
 * market code, into a list of Affectation objects. The document comes from a file in the working
 * directory when one exists, otherwise from the assembly's embedded resource. For every market,
 * ParseGroupeMarques first builds the brand groups (group code to brand codes), and
 * ParseAffectations then uses that map to resolve the group codes each assignment cites. Parse
 * caches its result per instance until it is asked to bypass the cache.
 */
using Pribenia.Tortetec.AnnuaireSG;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Pribenia.Telefi.Bo.ReseauCommercial.PilotageSocieteGestion
{
    public class AffectationParserXML
    {

        /// <summary>
        /// Relative path, so it is resolved against the process's current directory; a file found
        /// there takes precedence over the embedded resource.
        /// </summary>
        private const string DefaultFileURI = @"SocieteGestionAffectations.xml";
        private const string DefaultResourceURI = @"Pribenia.Telefi.Bo.ReseauCommercial.PilotageSocieteGestion.SocieteGestionAffectations.xml";

        /// <summary>
        /// The caller's list reference is kept, not copied, so later changes to it affect later
        /// parses; a repeated code makes result.Add in Parse throw ArgumentException.
        /// </summary>
        private readonly List<string> MarchesCodes;

        public AffectationParserXML(List<string> marchesCodes)
        {
            MarchesCodes = marchesCodes;
        }

        /// <summary>
        /// The caller owns the returned stream and must dispose it; Parse does so with a using
        /// block.
        /// </summary>
        private static Stream GetAffectationStream()
        {
            if (File.Exists(AffectationParserXML.DefaultFileURI))
            {
                return new FileStream(DefaultFileURI, FileMode.Open, FileAccess.Read);
            }
            else
            {
                return typeof(AffectationParserXML).Assembly.GetManifestResourceStream(DefaultResourceURI);
            }

        }

        private static List<Affectation> ParseAffectations(XDocument document, string marcheCode, Dictionary<string, List<string>> refPanonceaux)
        {
            var affectations = new List<Affectation>();
            // Collects the Affectation elements of every Marche whose code equals marcheCode,
            // across all AffectationDefinition elements in document order; a Marche without a code
            // attribute throws NullReferenceException.
            var affectationsElements =
                // Parcours documents
                       document.Descendants("AffectationDefinition")
                // Parcours <Marche>
                       .SelectMany(affectationDefinitionElements => affectationDefinitionElements.Elements("Marche"),
                           (affectationDefinitionElements, marcheElements) => new { affectationDefinitionElements, marcheElements })
                // Transforme en paires <Marche>,<Affectation>
                       .SelectMany(marcheElements => marcheElements.marcheElements.Elements("Affectation"),
                           (marcheElements, affectationElements) => new { marcheElements, affectationElements })
                // Filtre selon la <Marche>
                       .Where(paireMarcheElements => paireMarcheElements.marcheElements.marcheElements.Attribute("code").Value == marcheCode)
                       .Select(paireMarcheElements => paireMarcheElements.affectationElements);

            foreach (var affectationElements in affectationsElements)
            {
                // The code attribute, the SocieteGestion element with its code, and
                // ConditionApplication are required here; the other conditions are optional and
                // keep their defaults when absent.
                var affectationCode = affectationElements.Attribute("code").Value;
                var societeGestion = affectationElements.Element("SocieteGestion").Attribute("code").Value;
                var reseauCommercial = String.Empty;
                // Null means no Pannonceaux condition at all, as distinct from a non-exclusive
                // one.
                bool? exlusifPanonceaux = null;
                var etatVehiculeCode = string.Empty;
                var exlusifMarques = false;
                var referentielGroupeMarquesPanonceaux = new Dictionary<string, List<string>>();
                var referentielGroupeMarquesMarques = new Dictionary<string, List<string>>();

                var conditionApplication = affectationElements.Element("ConditionApplication");

                var reseauCommercialElements = conditionApplication.Element("ReseauCommercial");
                var panonceauxElements = conditionApplication.Element("Pannonceaux");
                var etatVehiculeElements = conditionApplication.Element("EtatVehicule");
                var marquesElements = conditionApplication.Element("Marques");

                if (reseauCommercialElements != null)
                {
                    reseauCommercial = reseauCommercialElements.Attribute("code").Value;
                }

                List<string> codesMarquesAffectation = new List<string>();
                if (panonceauxElements != null)
                {
                    bool exlusifPanonceauxTmp;
                    // TryParse yields false on unparseable text, so exclusif="oui" gives false and
                    // the value stays null only when Pannonceaux is missing.
                    bool.TryParse(panonceauxElements.Attribute("exclusif").Value, out exlusifPanonceauxTmp);
                    exlusifPanonceaux = exlusifPanonceauxTmp;
                    foreach (var groupeMarque in panonceauxElements.Elements("GroupeMarque"))
                    {
                        var code = groupeMarque.Attribute("code").Value;
                        // Group codes not defined for this market are skipped; the same code
                        // listed twice in one condition makes Add throw ArgumentException.
                        if (refPanonceaux.ContainsKey(code))
                        {
                            referentielGroupeMarquesPanonceaux.Add(code, refPanonceaux[code]);
                        }
                    }
                }

                if (etatVehiculeElements != null)
                {
                    etatVehiculeCode = etatVehiculeElements.Attribute("code").Value;
                }

                if (marquesElements != null)
                {
                    bool tmp;
                    bool.TryParse(marquesElements.Attribute("exclusif").Value, out tmp);
                    exlusifMarques = tmp;
                    foreach (var groupeMarque in marquesElements.Elements("GroupeMarque"))
                    {
                        var code = groupeMarque.Attribute("code").Value;
                        codesMarquesAffectation.Add(code);

                        if (refPanonceaux.ContainsKey(code))
                        {
                            referentielGroupeMarquesMarques.Add(code, refPanonceaux[code]);
                        }

                    }
                }

                // The full group map for the market is handed to every Affectation, and all of
                // them share the same dictionary instance.
                affectations.Add(new Affectation(affectationCode, societeGestion, reseauCommercial, etatVehiculeCode, exlusifPanonceaux, exlusifMarques, referentielGroupeMarquesMarques, referentielGroupeMarquesPanonceaux, refPanonceaux));

            }

            return affectations;

        }

        /// <summary>
        /// Maps each GroupeMarque code of the market to its Marque codes. Descendants also picks up
        /// nested Marque elements, a group with none gets an empty list, and a group code defined
        /// twice for one market throws ArgumentException.
        /// </summary>
        private static Dictionary<string, List<string>> ParseGroupeMarques(XDocument document, string marcheCode)
        {
            var refPanonceaux = new Dictionary<string, List<string>>();

            var groupesMarqueElements = document.Descendants("GroupeMarqueDefinition")
                        .SelectMany(groupeMarqueDefinitionElements => groupeMarqueDefinitionElements.Elements("Marche"),
                            (groupeMarqueDefinitionElements, marcheElements) => new { groupeMarqueDefinitionElements, marcheElements })
                        .SelectMany(marcheElements => marcheElements.marcheElements.Elements("GroupeMarque"),
                            (marcheElements, groupeMarqueElements) => new { marcheElements, groupeMarqueElements })
                        .Where(paireMarcheElements => paireMarcheElements.marcheElements.marcheElements.Attribute("code").Value == marcheCode)
                        .Select(paireMarcheElements => paireMarcheElements.groupeMarqueElements);

            foreach (var groupeMarque in groupesMarqueElements)
            {
                var codeGroupeMarque = groupeMarque.Attribute("code").Value;

                var codesMarque = new List<string>();

                foreach (var codeMarque in groupeMarque.Descendants("Marque").Select(marqueElement => marqueElement.Attribute("code").Value))
                {
                    codesMarque.Add(codeMarque);
                }
                refPanonceaux.Add(codeGroupeMarque, codesMarque);
            }

            return refPanonceaux;

        }


        /// <summary>
        /// Returns the cached result when one is available.
        /// </summary>
        public Dictionary<string, List<Affectation>> Parse()
        {
            return Parse(false);
        }

        private Dictionary<string, List<Affectation>> CacheAffectationParMarcheCode { set; get; }

        public Dictionary<string, List<Affectation>> Parse(bool byPassCache)
        {

            // An empty cached dictionary is never reused, so with no market codes the document is
            // reread on every call; byPassCache forces a reread that replaces the cache.
            if (CacheAffectationParMarcheCode != null && CacheAffectationParMarcheCode.Count > 0 && !byPassCache)
            {
                return CacheAffectationParMarcheCode;
            }

            var result = new Dictionary<string, List<Affectation>>();

            // Disposing the reader and the stream releases the file or resource once the document
            // is loaded into memory.
            using (var stream = GetAffectationStream())
            using (var reader = XmlReader.Create(stream))
            {
                var document = XDocument.Load(reader);

                foreach (var marcheCode in MarchesCodes)
                {

                    // The groups must be parsed first because ParseAffectations resolves
                    // assignment group codes against this map.
                    var refPanonceaux = ParseGroupeMarques(document, marcheCode);
                    var affectations = ParseAffectations(document, marcheCode, refPanonceaux);
                    result.Add(marcheCode, affectations);
                }

            }

            // Stores the fresh result as the cache and returns the same instance, so callers share
            // and can mutate the cached lists.
            return CacheAffectationParMarcheCode = result;
        }



    }
}
