/*
 * Represents a management company as a serializable contract, compared by Code and Libelle, and
 * holds the static logic that picks the management company code for a tariff. The static
 * constructor loads the assignment rules once, keyed by market code.
 * DetermineSocieteGestion(Tarif) builds a determination context from the tariff and hands it to
 * the context overload. That overload walks the market's rules in list order and returns the
 * company code of the first rule whose EstAffectationPourContexte accepts the context, otherwise
 * the fallback code.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using Pribenia.Telefi.Bo.Tarification;
using log4net;
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    [DataContract(Namespace = "")]
    public class SocieteGestion : IEquatable<SocieteGestion>
    {
        /// <summary>
        /// Names the logger after the declaring type through reflection, so it works inside a
        /// static initializer.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Filled only by the static constructor. Within each market's list, order sets priority,
        /// because the first matching rule wins.
        /// </summary>
        private static readonly Dictionary<string, List<PilotageSocieteGestion.Affectation>> AffectationsParMarcheCode;

        [DataMember]
        public virtual string Libelle { get; set; }

        [DataMember]
        public virtual string ICS { get; set; }

        [DataMember]
        public virtual string Code { get; set; }

        /// <summary>
        /// Runs once, before the type is first used. If the parser throws, every later use of
        /// SocieteGestion fails with a TypeInitializationException.
        /// </summary>
        static SocieteGestion()
        {
            var parser = new PilotageSocieteGestion.AffectationParserXML(new List<string>() { "A", "L", "M" });
            AffectationsParMarcheCode = parser.Parse();
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="other">other</param>
        /// <returns>bool</returns>
        public bool Equals(SocieteGestion other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Code is compared first, then Libelle, both ordinally; ICS plays no part in equality.
            if (!string.Equals(Code, other.Code, StringComparison.Ordinal))
            {
                return false;
            }

            if (!string.Equals(Libelle, other.Libelle, StringComparison.Ordinal))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="other">other</param>
        /// <returns>bool</returns>
        public override bool Equals(
            object other)
        {
            // The as-cast turns both null and foreign types into a false result without an
            // exception.
            var element = other as SocieteGestion;
            if (element == null)
            {
                return false;
            }

            return Equals(element);
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>
        /// int
        /// </returns>
        public override int GetHashCode()
        {
            // Uses the same two fields as Equals, with null mapped to 0, so equal instances hash
            // alike.
            int codeHash = Code == null ? 0 : Code.GetHashCode();
            int libelleHash = Libelle == null ? 0 : Libelle.GetHashCode();

            return codeHash ^ libelleHash;
        }

        /// <summary>
        /// Retourne le code et le libellé de la société de gestion sous forme de texte.
        /// </summary>
        /// <returns>Code et libellé.</returns>
        public override string ToString()
        {
            // Joins Code and Libelle with a space; a null field formats as empty text.
            return string.Format("{0} {1}", Code, Libelle);
        }

        /// <summary>
        /// Détermine le code de la société de gestion à utiliser pour un tarif.
        /// </summary>
        /// <param name="tarif">Tarif concerné.</param>
        /// <returns>Code de la société de gestion.</returns>
        [Obsolete("Passer par le GestionnaireAffectationProduction et le service à l'avenir")]
        public static string DetermineSocieteGestion(Tarif tarif)
        {
            // With no apporteur the context gets a null Apporteur, and EstAffectationPourContexte
            // then rejects every rule, so the result falls back to the default code.
            var contexte = new PilotageSocieteGestion.DeterminationSocieteGestionContexte()
            {
                Apporteur = tarif.Apporteur != null ? tarif.Apporteur.Concession : null,
                MarcheCode = tarif.CodeMarche
            };

            if (tarif.Bien != null)
            {
                if (tarif.Bien.Marque != null)
                {
                    contexte.MarqueCode = tarif.Bien.Marque.Code;
                }

                // A new vehicle gives "N" and any other gives "O". A rule with a non-empty
                // EtatVehiculeCode matches only that exact code.
                contexte.EtatVehiculeCode = tarif.Bien.EtatNeuf ? "N" : "O";
            }

            // The delegate is built only when debug logging is enabled, so with debug off no log
            // message is formatted.
            Action<string, object[]> delg = null;
            if (Logger.IsDebugEnabled)
            {
                delg = (s, args) =>
                {
                    Logger.DebugFormat(s, args);
                };
            }

            return DetermineSocieteGestion(contexte, delg);
        }

        /// <summary>
        /// Détermine le code de la société de gestion à utiliser pour un contexte donné.
        /// </summary>
        /// <param name="contexte">Contexte de détermination.</param>
        /// <param name="logDelegate">Délégué de trace facultatif.</param>
        /// <returns>Code de la société de gestion.</returns>
        [Obsolete("Passer par le GestionnaireAffectationProduction et le service à l'avenir")]
        public static string DetermineSocieteGestion(PilotageSocieteGestion.DeterminationSocieteGestionContexte contexte, Action<string, object[]> logDelegate = null)
        {
            // Fallback code, returned when the market code is empty, has no parsed rules, or no
            // rule matches.
            string societeGestionDetermine = "MIREREX";

            if (string.IsNullOrEmpty(contexte.MarcheCode) || !AffectationsParMarcheCode.ContainsKey(contexte.MarcheCode))
            {
                return societeGestionDetermine;
            }

            // Rules are tried in stored order, and the break below stops at the first accepted
            // one.
            foreach (var affectation in AffectationsParMarcheCode[contexte.MarcheCode])
            {
                if (affectation.EstAffectationPourContexte(contexte))
                {
                    // Affectation stores a null company code as an empty string, so a matching
                    // rule can return "" rather than null.
                    societeGestionDetermine = affectation.SocieteGestionCodeAUtiliser;
                    if (logDelegate != null)
                    {
                        object[] args = { societeGestionDetermine ?? "<null>", affectation.Code ?? "<null>" };
                        logDelegate("La règle d'affectation utilisée pour déterminer la société de gestion '{0}' est la suivante: '{1}'", args);
                    }

                    break;
                }
            }

            return societeGestionDetermine;
        }
    }
}
