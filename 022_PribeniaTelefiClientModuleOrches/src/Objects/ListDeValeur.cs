/*
 * Holds a list of choices with a user pick and a default pick. The selected value falls back from
 * the user's pick to the default, and both picks count as present only while the list is
 * non-empty.
 */
using System.Collections.Generic;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Liste de valeurs avec une valeur sélectionnée par l'utilisateur ou, à défaut, par défaut.
    /// </summary>
    public class ListDeValeur<T> : IListDeValeur<T> where T : ICodeLibelle<T>
    {
        public ListDeValeur()
        {
            Valeurs = new List<T>();
        }

        public bool PeutSelectionnerValeur { get; set; }

        public T ValeurSelectionneeParUtilisateur { get; set; }

        public T ValeurSelectionneeParDefaut { get; set; }

        /// <summary>
        /// La valeur de l'utilisateur prime sur la valeur par défaut.
        /// </summary>
        public T ValeurSelectionnee
        {
            // Example: with Valeurs holding A and B, a user pick of B and a default of A, this
            // returns B. Clear the user pick and it returns A. Empty the list and it still returns
            // A, even though AValeurSelectionnee is then false.
            get { return AValeurSelectionneeParUtilisateur ? ValeurSelectionneeParUtilisateur : ValeurSelectionneeParDefaut; }
        }

        public bool AValeurs
        {
            // Valeurs has a public setter, so null is tested as well as an empty list. Neither
            // pick is checked for membership in the list.
            get { return Valeurs != null && Valeurs.Count > 0; }
        }

        public bool AValeurSelectionnee
        {
            get { return AValeurSelectionneeParUtilisateur || AValeurSelectionneeParDefaut; }
        }

        public bool AValeurSelectionneeParDefaut
        {
            get { return AValeurs && ValeurSelectionneeParDefaut != null; }
        }

        public bool AValeurSelectionneeParUtilisateur
        {
            get { return AValeurs && ValeurSelectionneeParUtilisateur != null; }
        }

        public List<T> Valeurs { get; set; }
    }
}
