using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionPolitique
{
    /// <summary>
    /// Container de type IRefObjectContainer implementation par defaut de l’interface <see cref="IDepreciationMarcheContainer"/>.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Local, typeof(IDepreciationMarcheContainer))]
    public class DepreciationMarcheContainer : RefObjectContainerBase<string, double?, IDepreciationMarche>, IDepreciationMarcheContainer
    {
        #region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="DepreciationMarcheContainer"/>.
        /// </summary>
        /// <param name="refresher">Méthode permettant de réactualiser les données du container.</param>
        /// <param name="dataLoader">Chargeur de données.</param>
        public DepreciationMarcheContainer(RefObjectContainerRefresher refresher, IDepreciationMarcheDataLoader dataLoader) : base(refresher, dataLoader)
        {
        }

        #endregion

        #region Implémentation des membres de l’interface des dépréciationd des marchés

        /// <summary>
        /// Recupere tout les dépréciations d'un marché. La liste est triée par durée
        /// </summary>
        public IList<IDepreciationMarche> GetAll(IMarche marche)
        {
            // Sorted by duration ascending. Nullable.CompareTo places null durations before every
            // value, so for durations null, 12 and 36 the order is null, 12, 36.
            return GetAll(d => d.EstDepreciationPourMarche(marche), (x, y) => x.Duree.CompareTo(y.Duree));
        }

        /// <summary>
        /// Recupere tout les dépréciations d'un marché. La liste est triée par durée
        /// </summary>
        /// <param name="marcheCode">Code devant être présent dans le code des objets de retour .</param>
        public IList<IDepreciationMarche> GetAll(string marcheCode)
        {
            // Same filter and sort as the IMarche overload, but a null code here matches the
            // depreciations that have no market.
            return GetAll(d => d.EstDepreciationPourMarche(marcheCode), (x, y) => x.Duree.CompareTo(y.Duree));
        }

        /// <summary>
        /// Recupere tout les dépréciations d'un marché convertis dans un type passé en paramètre . La liste est triée par durée
        /// </summary>
        /// <typeparam name="S">Le type qui convertit la dépréciation</typeparam>
        /// <param name="marche">Le marché dont on veut les dépréciations associées.</param>
        /// <param name="converter">C'est une délégation qui représente une méthode capable de prendre un objet du type <see cref="IDepreciationMarche"/> en paramètre et de retourner un objet du type TOutput</param>
        public IList<S> GetAllAndConvert<S>(IMarche marche, System.Converter<IDepreciationMarche, S> converter)
        {
            // Filtering and sorting run on IDepreciationMarche before the converter is applied, so
            // the converted list keeps the duration order. The null argument is passed as is to
            // ConstructList.
            return ConstructList(
                RefObjectsList,
                d => d.EstDepreciationPourMarche(marche),
                null,
                (x, y) => x.Duree.CompareTo(y.Duree),
                converter);
        }

        #endregion
    }
}
