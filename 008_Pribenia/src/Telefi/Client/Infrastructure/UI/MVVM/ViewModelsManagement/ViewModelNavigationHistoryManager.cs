using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using Common.Logging;

namespace Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement
{
    /// <summary>
    /// Gestionnaire de l'historique de navigation
    /// </summary>
    [Pribenia.Telefi.Client.Infrastructure.InversionOfControl.InversionOfControlComponentAttribute(Pribenia.Telefi.Client.Infrastructure.InversionOfControl.ComponentLifeCycle.Singleton, Pribenia.Telefi.Client.Infrastructure.InversionOfControl.ComponentServiceType.Self)]
    public class ViewModelNavigationHistoryManager
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Oldest entries are at index 0 and the newest is at the end.
        /// </summary>
        private readonly List<ViewModelPath> History;

        private readonly int MaxHistory;
        private readonly int MaxHistoryBeforeTrimming;
        private readonly int NumberOfItemsToRemoveWhenTrimming;

        /// <summary>
        /// Créé une nouvelle instance de <see cref="ViewModelNavigationHistoryManager"/> contenant 100 entrées d'historique
        /// </summary>
        public ViewModelNavigationHistoryManager()
            :this(100)
        {
        }

        /// <summary>
        /// Créé une nouvelle instance de <see cref="ViewModelNavigationHistoryManager"/>.
        /// </summary>
        /// <param name="maxHistory">Le nombre maximum d'entrées dans l'historique de navigation</param>
        public ViewModelNavigationHistoryManager(int maxHistory)
        {
            this.MaxHistory = maxHistory;
            // Integer division: with maxHistory 100 the list may grow to 110 before trimming; with
            // values under 10 there is no slack.
            this.MaxHistoryBeforeTrimming = this.MaxHistory + this.MaxHistory / 10; // 10% seuil tolérance
            // With 100, thirty entries are removed at once: adding the 111th leaves 81, so the
            // next trim comes only after 30 more adds.
            this.NumberOfItemsToRemoveWhenTrimming = (this.MaxHistoryBeforeTrimming - this.MaxHistory) * 3; // on supprime trois fois la tolérance pour ne pas devoir élaguer à chaque ajout

            // The initial capacity is only a hint; the list may go past maxHistory up to the
            // threshold.
            this.History = new List<ViewModelPath>(maxHistory);
        }

        /// <summary>
        /// Ajoute un élément dans l'historique de navigation
        /// </summary>
        /// <param name="viewModelPath">Le <see cref="ViewModelPath"/> à ajouter à l'historique</param>
        /// <exception cref="ArgumentNullException">
        /// Si <paramref name="viewModelPath">viewModelPath</paramref> n'a pas été renseigné
        /// </exception>
        public void Add(ViewModelPath viewModelPath)
        {
            if (viewModelPath == null)
            {
                throw new ArgumentNullException("viewModelPath");
            }

            // Duplicates are allowed, so visiting the same screen twice stores it twice.
            this.History.Add(viewModelPath);

            // Trimming after the add keeps the count at or below the threshold once Add returns.
            this.TrimExcess();

            Logger.Trace(m => m("Ajout de '{0}' à l'historique de navigation.", viewModelPath));
        }

        /// <summary>
        /// Récupère le dernier élément ajouté dans l'historique de navigation.
        /// </summary>
        /// <returns>Le dernier élément ajouté dans l'historique de navigation.</returns>
        public ViewModelPath GetLastVisited()
        {
            // An empty history gives null, not an exception.
            if (this.History.Count > 0)
            {
                return this.History.Last();
            }
            return null;
        }

        private void TrimExcess()
        {
            if (this.History.Count <= this.MaxHistoryBeforeTrimming || this.History.Count == 0)
            {
                // on n'a pas atteint le seuil d'élagage (ou l'historique est vide), on ne fait aucune suppression
                return;
            }

            // Removing from the front shifts the list each time, which is a linear cost per
            // removal on a list of this small size.
            for (var i = 0; i < this.NumberOfItemsToRemoveWhenTrimming; ++i)
            {
                this.History.RemoveAt(0); // "efface le premier élément de l'historique"
                if (this.History.Count == 0)
                {
                    // on a tout supprimé, on arrête
                    break;
                }
            }
        }
    }
}
