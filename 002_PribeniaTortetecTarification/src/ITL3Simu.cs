/*
 * Contract for a simulation that accumulates amounts onto its paliers, adds fees over a number of
 * periods for one palier, and adds TL3Frais objects.
 */
namespace Pribenia.Tortetec.Tarification
{
    public interface ITL3Simu
    {
        void AjouterMontant_To_PaliersNusCorrigesTAEA(double montant);

        void AjouterFraisNonLisses(int indPalier, double mntFrais, int nbPeriode);

        void AjouterMontant_To_PaliersApparents(double montant);

        void AjouterFraisGage(TL3Frais frais);
    }
}
