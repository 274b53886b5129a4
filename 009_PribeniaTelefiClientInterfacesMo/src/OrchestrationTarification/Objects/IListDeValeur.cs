using System.Collections.Generic;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Représente une liste de valeurs, possèdant une gestion de valeur sélectionnée par l'utilisateur ou par défaut
    /// </summary>
    public interface IListDeValeur<T> where T : ICodeLibelle<T>
    {
        /// <summary>
        /// Si Vrai, l'utilisateur peut choisr une valeur (uniquement si au moins une valeur dans la liste)
        /// </summary>
        bool PeutSelectionnerValeur { get; set; }

        /// <summary>
        /// Retourne la valeur sélectionnée par l'utilisateur
        /// </summary>
        T ValeurSelectionneeParUtilisateur { get; set; }

        /// <summary>
        /// Retourne la valeur sélectionnée par défaut
        /// </summary>
        T ValeurSelectionneeParDefaut { get; set; }

        /// <summary>
        /// Retourne la valeur sélectionnée, indépendamment du fait que ce soit l'utilisateur ou une valeur par défaut
        /// </summary>
        T ValeurSelectionnee { get; }

        /// <summary>
        /// Dit si la liste contient au moins une valeur
        /// </summary>
        bool AValeurs { get; }

        /// <summary>
        /// Si Vrai, la liste n'est pas vide et la valeur a été sélectionnée
        /// </summary>
        bool AValeurSelectionnee { get; }

        /// <summary>
        /// Si Vrai, la liste n'est pas vide et la valeur a été sélectionnée par défaut
        /// </summary>
        bool AValeurSelectionneeParDefaut { get; }

        /// <summary>
        /// Si Vrai, la liste n'est pas vide et la valeur a été sélectionnée par l'utilisateur
        /// </summary>
        bool AValeurSelectionneeParUtilisateur { get; }

        /// <summary>
        /// Obtient ou modifie la liste des valeurs
        /// </summary>
        List<T> Valeurs { get; set; }
    }
}
