/*
 * Evaluates one pricing-adjustment rule condition of the form "type operator value" against an
 * evaluation context, and builds a readable form of that condition. A static table, filled once,
 * maps each condition type code to a nested evaluator. Each evaluator pairs a reader for the
 * context value with a parser for the condition's Valeur string, and unknown or empty types fall
 * back to a no-op evaluator. Each instance resolves its evaluator lazily from Type and drops it
 * whenever Type changes, so EstApplicable and GetCondition use the evaluator matching the current
 * Type. The evaluator compares the two values and maps the comparison result through the operator.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace Pribenia.Telefi.Bo.PolPrix
{
    /// <summary>
    /// Représente un condition sur l'application d'une règle d'ajustement
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true, Namespace = "")]
    [DebuggerDisplay("ContratAjustementPlusRegleCondition[Condition='{Type} {Operateur} {Valeur}' / Type={Type} / Operateur={Operateur} / Valeur={Valeur}]")]
    public class ContratAjustementPlusRegleCondition
    {
        /// <summary>
        /// Dictionnaire associant au type de condition un evaluator
        /// </summary>
        private static readonly Dictionary<string, ContratAjustementPlusRegleConditionEvaluator> EvaluatorByType;

        /// <summary>
        /// Evaluateur non opérationnel
        /// </summary>
        private static readonly ContratAjustementPlusRegleConditionEvaluator EvaluatorNoOp;

        /// <summary>
        /// Evaluator
        /// </summary>
        [IgnoreDataMember]
        private ContratAjustementPlusRegleConditionEvaluator _evaluator;

        /// <summary>
        /// condition - type
        /// </summary>
        [DataMember]
        private string _type;

        /// <summary>
        /// The static constructor runs once, before the class is first used, so the table and the
        /// no-op evaluator are shared by every instance.
        /// </summary>
        static ContratAjustementPlusRegleCondition()
        {
            // Keys are matched with the dictionary's default ordinal, case-sensitive comparer, so
            // "duree" is not found. Each parser must yield the same runtime type as the context
            // value it is compared with, because Comparer.Default calls CompareTo on the context
            // value, and int.CompareTo rejects a boxed double with an ArgumentException. The
            // identity parsers for NIVEAU_PRIX, USAGE_PRO and ENERGIE leave Valeur as the raw
            // string.
            EvaluatorByType = new Dictionary<string, ContratAjustementPlusRegleConditionEvaluator>
                    {
                        { "DUREE", new ContratAjustementPlusRegleConditionEvaluator(new CodeLibelle { Code = "DUREE", Libelle = "Projet Durée" },
                                                                               ctxt => ctxt.Duree, ToNullableInt) },
                        { "BIEN_AGE", new ContratAjustementPlusRegleConditionEvaluator(new CodeLibelle { Code = "BIEN_AGE", Libelle = "Age du bien" },
                                                                                    ctxt => ctxt.AgeBien, ToNullableInt) },
                        { "BIEN_KILOMETRAGE", new ContratAjustementPlusRegleConditionEvaluator(new CodeLibelle { Code = "BIEN_KILOMETRAGE", Libelle = "Kilométrage compteur" },
                                                                                    ctxt => ctxt.KilometrageCompteur, ToNullableInt) },
                        { "APPORT_MONTANT", new ContratAjustementPlusRegleConditionEvaluator(new CodeLibelle { Code = "APPORT_MONTANT", Libelle = "Montant d'apport" },
                                                                                    ctxt => ctxt.MontantApport, ToNullableDouble) },
                        { "APPORT_POURCENTAGE", new ContratAjustementPlusRegleConditionEvaluator(new CodeLibelle { Code = "APPORT_POURCENTAGE", Libelle = "Pourcentage d'apport" },
                                                                                    ctxt => ctxt.PourcentageApport, ToNullableDouble) },
                        { "BIEN_PRIXACHATTTC", new ContratAjustementPlusRegleConditionEvaluator(new CodeLibelle { Code = "BIEN_PRIXACHATTTC", Libelle = "Prix d'achat TTC" },
                                                                                    ctxt => ctxt.MontantPrixAchatTTC, ToNullableDouble) },
                        { "VALEUR_PRETEE", new ContratAjustementPlusRegleConditionEvaluator(new CodeLibelle { Code = "VALEUR_PRETEE", Libelle = "Valeur prêtée" },
                                                                                    ctxt => ctxt.MontantValeurPretee, ToNullableDouble) },
                        { "NIVEAU_PRIX", new ContratAjustementPlusRegleConditionEvaluator(new CodeLibelle { Code = "NIVEAU_PRIX", Libelle = "Niveau" },
                                                                                    ctxt => ctxt.NiveauPrix, str => str) },
                        { "KILOMETRAGE_ANNUEL", new ContratAjustementPlusRegleConditionEvaluator(new CodeLibelle { Code = "KILOMETRAGE_ANNUEL", Libelle = "Kilometrage Prévisionnel" },
                                                                                    ctxt => ctxt.KilometrageAnnuel, ToNullableInt) },
                        { "USAGE_PRO", new ContratAjustementPlusRegleConditionEvaluator(new CodeLibelle { Code = "USAGE_PRO", Libelle = "Usage Professionnel" },
                                                                                    ctxt => ctxt.UsagePro, str => str) },
                        { "ENERGIE", new ContratAjustementPlusRegleConditionEvaluator(new CodeLibelle { Code = "ENERGIE", Libelle = "Energie" },
                                                                                    ctxt => ctxt.Energie, str => str) },
                    };

            // The no-op context reader always yields 1 and its parser always yields -1, so the
            // comparison is positive. With this evaluator, ">", ">=" and "!=" return true, while
            // "=", "<" and "<=" return false.
            EvaluatorNoOp = new ContratAjustementPlusRegleConditionEvaluator(new CodeLibelle("NO_OP", "No Op Evaluator"), _ => 1, _ => -1);
        }

        /// <summary>
        /// Find all contrat ajustement plus regle condition types.
        /// </summary>
        /// <returns>The contrat ajustement plus regle condition types.</returns>
        public static List<CodeLibelle> FindAllContratAjustementPlusRegleConditionTypes()
        {
            // Lists the label of each of the eleven registered types, without the no-op entry. The
            // returned CodeLibelle objects are the instances held by the shared evaluators, not
            // copies.
            return EvaluatorByType.Values.Select(v => v.EvaluatorType)
                .ToList();
        }

        /// <summary>
        /// Gets the evaluator.
        /// </summary>
        /// <returns>The evaluator.</returns>
        /// <param name="type">Type.</param>
        private static ContratAjustementPlusRegleConditionEvaluator GetEvaluator(string type)
        {
            // A null, empty or unregistered type yields the no-op evaluator, so this method never
            // returns null.
            return (!string.IsNullOrEmpty(type) && EvaluatorByType.ContainsKey(type))
                       ? EvaluatorByType[type]
                       : EvaluatorNoOp;
        }

        /// <summary>
        /// To the nullable double.
        /// </summary>
        /// <returns>The nullable double.</returns>
        /// <param name="valeur">Valeur.</param>
        private static IComparable ToNullableDouble(string valeur)
        {
            double parsedValue;
            double? res = null;

            // TryParse reads the text with the current culture's number format. Text it rejects,
            // and a null string, leave the result null.
            if (double.TryParse(valeur, out parsedValue))
            {
                res = parsedValue;
            }

            // Boxing a double? with no value gives a null reference, so callers receive either
            // null or a boxed double, never a boxed nullable.
            return res;
        }

        /// <summary>
        /// To the nullable int.
        /// </summary>
        /// <returns>The nullable int.</returns>
        /// <param name="valeur">Valeur.</param>
        private static IComparable ToNullableInt(string valeur)
        {
            int parsedValue;
            int? res = null;

            // Only whole numbers within int range parse: "36" gives 36, while "36.0", "abc", null
            // or a value beyond int range give null.
            if (int.TryParse(valeur, out parsedValue))
            {
                res = parsedValue;
            }

            // As with the double parser, the result is either null or a boxed int.
            return res;
        }

        /// <summary>
        /// To the boolean.
        /// </summary>
        /// <returns>The boolean.</returns>
        /// <param name="valeur">Valeur.</param>
        private static IComparable ToBoolean(string valeur)
        {
            bool parsedValue;
            bool? res = null;

            // bool.TryParse accepts "True" or "False" in any letter case, with surrounding white
            // space allowed. Anything else gives null.
            if (bool.TryParse(valeur, out parsedValue))
            {
                res = parsedValue;
            }

            return res;
        }

        /// <summary>
        /// DateCreation
        /// </summary>
        [DataMember]
        public virtual DateTime DateCreation { get; set; }

        /// <summary>
        /// DateModification
        /// </summary>
        [DataMember]
        public virtual DateTime? DateModification { get; set; }

        /// <summary>
        /// IdContratAjustementPlusRegle
        /// </summary>
        [DataMember]
        public virtual string IdContratAjustementPlusRegle { get; set; }

        /// <summary>
        /// IdContratAjustementPlusRegleCondition
        /// </summary>
        [DataMember]
        public virtual string IdContratAjustementPlusRegleCondition { get; set; }

        /// <summary>
        /// login de création
        /// </summary>
        [DataMember]
        public virtual string LoginCreation { get; set; }

        /// <summary>
        /// login de modification
        /// </summary>
        [DataMember]
        public virtual string LoginModification { get; set; }

        /// <summary>
        /// numéro
        /// </summary>
        [DataMember]
        public virtual int Numero { get; set; }

        /// <summary>
        /// operateur
        /// </summary>
        [DataMember]
        public virtual string Operateur { get; set; }

        /// <summary>
        /// type
        /// </summary>
        [IgnoreDataMember]
        public virtual string Type
        {
            get
            {
                return _type;
            }

            set
            {
                // string.Equals treats two nulls as equal, so assigning the same value, null
                // included, keeps the cached evaluator.
                if (string.Equals(_type, value))
                {
                    return;
                }

                _type = value;
                // Clearing the cache makes the next Evaluator access resolve the evaluator again
                // from the new type. Because _evaluator is excluded from the data contract while
                // _type is serialized, a deserialized instance also starts without an evaluator
                // and resolves it on first use.
                _evaluator = null;
            }
        }

        /// <summary>
        /// valeur
        /// </summary>
        [DataMember]
        public virtual string Valeur { get; set; }

        /// <summary>
        /// Gets the evaluator.
        /// </summary>
        /// <value>The evaluator.</value>
        [IgnoreDataMember]
        private ContratAjustementPlusRegleConditionEvaluator Evaluator
        {
            get
            {
                // The evaluator is resolved from Type on the first access and then kept until
                // Type changes.
                if (_evaluator == null)
                {
                    _evaluator = GetEvaluator(Type);
                }

                return _evaluator;
            }
        }

        /// <summary>
        /// Est applicable.
        /// </summary>
        /// <returns><c>true</c>, if applicable was ested, <c>false</c> otherwise.</returns>
        /// <param name="context">Context.</param>
        public virtual bool EstApplicable(ContratAjustementPlusEvaluationContext context)
        {
            // An unknown or empty Type goes through the no-op evaluator, whose outcome then
            // depends only on Operateur.
            return this.Evaluator.EstApplicable(context, this.Valeur, this.Operateur);
        }

        /// <summary>
        /// Obtient l'expression correspondant à la condition
        /// </summary>
        /// <returns>la condition</returns>
        public virtual string GetCondition()
        {
            // For an unknown or empty Type the resolved evaluator is the no-op one, so the name
            // shown is its label, "No Op Evaluator".
            CodeLibelle evaluatorType = Evaluator?.EvaluatorType;
            string name = evaluatorType != null ? evaluatorType.Libelle : Type;
            // Example: Type "DUREE", Operateur ">=" and Valeur "36" give "(Projet Durée >= 36)". A
            // null Operateur or Valeur appends nothing while both spaces remain, so a null
            // Operateur and a null Valeur give "(Projet Durée  )".
            return new StringBuilder(64).Append('(').Append(name ?? string.Empty).Append(' ').Append(Operateur ?? string.Empty).Append(' ').Append(Valeur).Append(')').ToString();
        }

        /// <summary>
        /// Le Class ContratAjustementPlusRegleConditionEvaluator.
        /// </summary>
        private class ContratAjustementPlusRegleConditionEvaluator
        {
            /// <summary>
            /// Get Valeur from condition
            /// </summary>
            private readonly Func<string, IComparable> GetConditionValeur;

            /// <summary>
            /// Get Valeur from context
            /// </summary>
            private readonly Func<ContratAjustementPlusEvaluationContext, IComparable> GetContextValeur;

            /// <summary>
            /// Initializes a new instance of the
            /// <see cref="T:Pribenia.Telefi.Bo.PolPrix.ContratAjustementPlusRegleCondition.ContratAjustementPlusRegleConditionEvaluator"/> class.
            /// </summary>
            /// <param name="evaluatorType">Evaluator type.</param>
            /// <param name="getContextValeur">Get context valeur.</param>
            /// <param name="getConditionValeur">Get condition valeur.</param>
            public ContratAjustementPlusRegleConditionEvaluator(CodeLibelle evaluatorType, Func<ContratAjustementPlusEvaluationContext, IComparable> getContextValeur, Func<string, IComparable> getConditionValeur)
            {
                EvaluatorType = evaluatorType;
                GetContextValeur = getContextValeur;
                GetConditionValeur = getConditionValeur;
            }

            /// <summary>
            /// Gets the type of the evaluator.
            /// </summary>
            /// <value>The type of the evaluator.</value>
            public CodeLibelle EvaluatorType { get; private set; }

            /// <summary>
            /// Est applicable.
            /// </summary>
            /// <returns><c>true</c>, if applicable was ested, <c>false</c> otherwise.</returns>
            /// <param name="context">Context.</param>
            /// <param name="valeur">Valeur.</param>
            /// <param name="operateur">Operateur.</param>
            public bool EstApplicable(ContratAjustementPlusEvaluationContext context, string valeur, string operateur)
            {
                // Both values are produced on each call, so the condition string is parsed again
                // at every evaluation.
                IComparable cc = GetContextValeur.Invoke(context);
                IComparable rc = GetConditionValeur.Invoke(valeur);
                // Comparer.Default sorts a null below any value and treats two nulls as equal, and
                // it orders two strings by the current culture. Example: a context duration of 48
                // against Valeur "36" gives a positive result, so ">=" holds.
                int comparison = System.Collections.Comparer.Default.Compare(cc, rc);

                // Operators are matched as exact, case-sensitive strings.
                switch (operateur)
                {
                    case "=":
                        return comparison == 0;
                    case "!=":
                        return comparison != 0;
                    case ">":
                        return comparison > 0;
                    case ">=":
                        return comparison >= 0;
                    case "<":
                        return comparison < 0;
                    case "<=":
                        return comparison <= 0;
                }

                // Any other operator makes the condition not applicable. This includes null, an
                // empty string and spellings such as "==" or "<>".
                return false;
            }
        }
    }
}
