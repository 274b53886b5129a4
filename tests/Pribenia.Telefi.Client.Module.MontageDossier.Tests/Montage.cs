using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Tests;

namespace Pribenia.Telefi.Client.Module.MontageDossier.Tests
{
    /// <summary>The seller's new file, started as the home screen starts it and entered as the montage screens enter it.</summary>
    internal static class Montage
    {
        /// <summary>
        /// A passenger car of the given price, its private client, and its financing: the product (left to the screens'
        /// default when null), the down payment and the duration.
        /// </summary>
        public static GestionnaireAffaire NouvelleAffaire(Programme programme, string produitCommercial, double prix, double apport, int duree, string nom = "Martin", string prenom = "Claire")
        {
            var montage = (MontageDossierContext)programme.Get<IMontageDossierContext>();
            montage.DemarreNouvelleAffaire();
            var affaire = montage.GestionnaireAffaireEnCours;
            affaire.NotifyPropertyChange(x => x.Bien.Nature.Code, "VP");
            affaire.NotifyPropertyChange(x => x.Bien.Marque.Code, "REN");
            affaire.NotifyPropertyChange(x => x.Bien.ModeleSaisi, "Clio TCe 90 Evolution");
            affaire.NotifyPropertyChange(x => x.Bien.MontantPrixAchatTTC, prix);
            affaire.NotifyPropertyChange(x => x.Contractant.Nom, nom);
            affaire.NotifyPropertyChange(x => x.Contractant.Prenom, prenom);
            if (produitCommercial != null)
            {
                affaire.NotifyPropertyChange(x => x.Tarif.ProduitCommercial.Code, produitCommercial);
            }
            affaire.NotifyPropertyChange(x => x.TypeApprocheFinancement.Code, "D");
            affaire.NotifyPropertyChange(x => x.DureeSouhaitee, duree);
            affaire.NotifyPropertyChange(x => x.Tarif.MontantApportTTC, apport.ToString());
            return affaire;
        }
    }
}
