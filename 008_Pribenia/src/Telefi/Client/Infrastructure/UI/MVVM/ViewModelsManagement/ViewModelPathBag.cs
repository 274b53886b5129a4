using System;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.Reflection;

namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement
{
    /// <summary>
    /// Un sac plein de chemins <see cref="ViewModelPath" />.
    /// </summary>
    /// <typeparam name="T">Un élément avec un <see cref="ViewModelPath" />.</typeparam>
    public class ViewModelPathBag<T> where T : class
    {
        /// <summary>
        /// Contient les éléments.
        /// </summary>
        private readonly List<T> Items = new List<T>();

        /// <summary>
        /// Contient les index de tous les éléments par <see cref="ViewModelPath" />.
        /// </summary>
        private readonly Dictionary<ViewModelPath, int> ItemIndexByPath = new Dictionary<ViewModelPath, int>();

        /// <summary>
        /// Contient tous les <see cref="ViewModelPath" /> par type.
        /// </summary>
        private readonly Dictionary<Type, ViewModelPath> PathByType = new Dictionary<Type, ViewModelPath>(TypeComparer.AssemblyQualifiedName);

        /// <summary>
        /// Contient tous les <see cref="ViewModelPath" /> avec leur type.
        /// </summary>
        private readonly List<ViewModelPathWithViewModelType> ViewModelPathWitViewModelTypeList = new List<ViewModelPathWithViewModelType>();
        
        /// <summary>
        /// Obtient le nombre d'éléments dans le sac.
        /// </summary>
        public int Count { get { return Items.Count; } }

        /// <summary>
        /// Gets the element at the specified <see cref="ViewModelPath" />.
        /// </summary>
        /// <value>The element at the specified <see cref="ViewModelPath" />.</value>
        public T this[ViewModelPath path]
        {
            // A missing or null path yields null instead of throwing.
            get
            {
                if (!Contains(path))
                {
                    return null;
                }
                return Items[ItemIndexByPath[path]];
            }
        }

        /// <summary>
        /// Gets the element at the specified index.
        /// </summary>
        /// <value>The element at the specified index.</value>
        public T this[int index]
        {
            get
            {
                // An out-of-range index yields null instead of throwing.
                if (!Items.IsIndexInRange<T>(index))
                {
                    return null;
                }
                return Items[index];
            }
        }

        /// <summary>
        /// Ajoute un élément dans la collection.
        /// </summary>
        /// <param name="item">L'élément à ajouter.</param>
        /// <param name="viewModelPathWithViewModelTypes">Les chemins associés et leur type.</param>
        public void Add(T item, IEnumerable<ViewModelPathWithViewModelType> viewModelPathWithViewModelTypes)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            if (viewModelPathWithViewModelTypes == null)
            {
                throw new ArgumentNullException("viewModelPathWithViewModelTypes");
            }

            // The item is stored before its paths, so Count - 1 below is this item's index.
            Items.Add(item);

            foreach (ViewModelPathWithViewModelType viewModelPathWithViewModelType in viewModelPathWithViewModelTypes)
            {
                // Null entries are skipped; every other entry is listed even if its path
                // duplicates an earlier one.
                if (viewModelPathWithViewModelType != null)
                {
                    ViewModelPathWitViewModelTypeList.Add(viewModelPathWithViewModelType);

                    // A path already mapped is overwritten, so the most recently added item owns
                    // it.
                    ItemIndexByPath[viewModelPathWithViewModelType.Path] = Items.Count - 1;

                    // Wildcard entries without a type are reachable by path only, not by type.
                    if (viewModelPathWithViewModelType.IsViewModelTypeDefined)
                    {
                        // The type lookup compares assembly-qualified names, so a later entry for
                        // the same type replaces the earlier path.
                        PathByType[viewModelPathWithViewModelType.ViewModelType] = viewModelPathWithViewModelType.Path;
                    }
                }
            }
        }

        /// <summary>
        /// Ajoute un élément dans la collection.
        /// </summary>
        /// <param name="item">L'élément à ajouter.</param>
        /// <param name="viewModelPathWithViewModelType">Le chemin associé.</param>
        public void Add(T item, ViewModelPathWithViewModelType viewModelPathWithViewModelType)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            if (viewModelPathWithViewModelType == null)
            {
                throw new ArgumentNullException("viewModelPathWithViewModelType");
            }

            // Wrapping the single entry reuses the batch Add, with all its rules.
            Add(item, new[] { viewModelPathWithViewModelType });
        }

        /// <summary>
        /// Raz de la collection ainsi que de tous les index.
        /// </summary>
        public void Clear()
        {
            // All four collections are cleared together so that the stored indexes never point
            // past Items.
            Items.Clear();
            ItemIndexByPath.Clear();
            PathByType.Clear();
            ViewModelPathWitViewModelTypeList.Clear();
        }

        /// <summary>
        /// Vérifie si le type est présent dans la collection.
        /// </summary>
        /// <param name="type">Le type à rechercher.</param>
        /// <returns><see langword="True" /> si le type est dans la collection, sinon <see langword="False" />.</returns>
        public bool Contains(Type type)
        {
            // A null type gives false instead of the exception the dictionary would throw.
            return type != null && PathByType.ContainsKey(type);
        }

        /// <summary>
        /// Vérifie si le chemin est présent dans la collection.
        /// </summary>
        /// <param name="path">Le chemin à rechercher.</param>
        /// <returns><see langword="True" /> si le chemin est dans la collection, sinon <see langword="False" />.</returns>
        public bool Contains(ViewModelPath path)
        {
            return path != null && ItemIndexByPath.ContainsKey(path);
        }

        /// <summary>
        /// Obtient l'index de l'élémnent en fonction du chemin.
        /// </summary>
        /// <param name="path">Le chemin recherché.</param>
        /// <returns>L'index, sinon -1 si le chemin n'est pas présent.</returns>
        public int GetIndexFromPath(ViewModelPath path)
        {
            if (!Contains(path))
            {
                return -1;
            }
            return ItemIndexByPath[path];
        }

        /// <summary>
        /// Renvoi un objet <see cref="ViewModelPathWithViewModelType" /> pour créer une map de prochain ViewModel.
        /// </summary>
        /// <returns>Un objet <see cref="ViewModelPathWithViewModelType" />.</returns>
        public IEnumerable<ViewModelPathWithViewModelType> GetViewModelPathWithViewModelTypeManaged()
		{
			// Entries come back in insertion order, duplicates included.
			foreach (ViewModelPathWithViewModelType viewModelPath in ViewModelPathWitViewModelTypeList)
            {
                yield return viewModelPath;
            }
        }

        /// <summary>
        /// Tente d'obtenir le chemin en fonction du type.
        /// </summary>
        /// <typeparam name="S">Type du ViewModel.</typeparam>
        /// <param name="viewModelPath">Le chemin associé au type.</param>
        /// <returns><see langword="True" /> pour indiquer que ça a fonctionné, sinon <see langword="False" />.</returns>
        public bool TryGetViewModelPath<S>(out ViewModelPath viewModelPath) where S : IViewModel
        {
            return TryGetViewModelPath(typeof(S), out viewModelPath);
        }

        /// <summary>
        /// Tente d'obtenir le chemin en fonction du type.
        /// </summary>
        /// <param name="type">Le type du ViewModel.</param>
        /// <param name="viewModelPath">Le chemin associé au type.</param>
        /// <returns><see langword="True" /> pour indiquer que ça a fonctionné, sinon <see langword="False" />.</returns>
        public bool TryGetViewModelPath(Type type, out ViewModelPath viewModelPath)
        {
            viewModelPath = null;
            // The out value stays null when the type is unknown.
            if (!Contains(type))
            {
                return false;
            }
            viewModelPath = PathByType[type];
            return true;
        }
    }
}
