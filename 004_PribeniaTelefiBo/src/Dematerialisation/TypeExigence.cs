/*
 * Offers two shared requirement types, Obligatoire with code REQUIS and Optionnel with code
 * OPTIONNEL. Equals is not overridden, so a new instance with the same Code is not equal to these.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Pribenia.Telefi.Bo.Dematerialisation
{
    [Obsolete(
        "[REFACTO-DEMAT-LOT2] Cette classe est peut être amenée à disparaitre...", false)]
    public class TypeExigence
    {
        /// <summary>
        /// The properties have public setters, so changing Libelle or Code here changes it for
        /// every caller that reads this static instance.
        /// </summary>
        public static readonly TypeExigence Obligatoire = new TypeExigence
                                                          {
                                                              Libelle = "Obligatoire",
                                                              Code = "REQUIS"
                                                          };

        public static readonly TypeExigence Optionnel = new TypeExigence
                                                        {
                                                            Libelle = "Optionnel",
                                                            Code = "OPTIONNEL"
                                                        };

        public string Libelle { get; set; }

        public string Code { get; set; }
    }
}
