/*
 * Carries a business-rule code, a severity level and an optional limit (value, kind and nature)
 * describing why a financial calculation was rejected. The text shown to the user is not passed
 * in: it is read from the resource table using the rule code as the key.
 */
using System;
namespace Pribenia.Tortetec.Financier.Exceptions
{
    public class FinancierException : Exception
    {
        public FinancierException(string regleGestionCode, ENiveauGravite niveau)
            : this(regleGestionCode, niveau, null, null)
        {
        }

        public FinancierException(string regleGestionCode, ENiveauGravite niveau, double? valeurLimite, ELimite? typeLimite)
        {
            RegleGestionCode = regleGestionCode;
            Niveau = niveau;
            // When a nullable argument has no value, the property keeps its default of 0, which
            // for ELimite is not one of its named members.
            if (valeurLimite.HasValue) ValeurLimite = valeurLimite.Value;
            if (typeLimite.HasValue) TypeLimite = typeLimite.Value;
            // This overload always sets the nature to MONTANT, while the five-argument overload
            // leaves it at its default of 0 when none is given.
            NatureLimite = ENatureLimite.MONTANT;
        }

        public FinancierException(string regleGestionCode, ENiveauGravite niveau, double? valeurLimite, ELimite? typeLimite, ENatureLimite? natureLimite)
        {
            RegleGestionCode = regleGestionCode;
            Niveau = niveau;
            if (valeurLimite.HasValue) ValeurLimite = valeurLimite.Value;
            if (typeLimite.HasValue) TypeLimite = typeLimite.Value;
            if (natureLimite.HasValue) NatureLimite = natureLimite.Value;
        }

       

        public string RegleGestionCode { get; protected set; }
        public ENiveauGravite Niveau { get; protected set; }
        public double ValeurLimite { get; protected set; }

        /// <summary>
        /// This property is not declared as an override, so code that holds the object as Exception
        /// reads the base message instead of this resource lookup.
        /// </summary>
        public string Message { get { return Resources.ResourceManager.GetString(RegleGestionCode); } }


        public ELimite TypeLimite { get; protected set; }

        public ENatureLimite NatureLimite { get; set; }
    }
}
