/*
 * Declares what a per-agency portfolio model exposes: a bindable agency list, a phase code and
 * several display flags.
 */
namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    public interface IPortefeuilleParAgence
    {
        bool AffairesWeb { get; }

        /// <summary>
        /// Settable, so implementations can swap the whole collection as well as change its
        /// contents.
        /// </summary>
        Caliburn.PresentationFramework.BindableCollection<AgenceModel> ListAgence { get; set; }
        bool PeutAfficherListService { get; }
        bool PeutSelectionnerAgence { get; set; }
        int PhaseCode { get; set; }
    }
}
