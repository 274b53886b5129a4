/*
 * Checks that two priced variants of the file in progress can be kept side by side and compared,
 * and that the first can be brought back. The test drives the file manager the way the montage
 * screens do. It saves the 36-month pricing in slot 1, then changes the duration and deposit so
 * the file is repriced, and saves the result in slot 2. It then opens the comparison screen
 * through the shell and finally restores slot 1 through the montage context. Slot 2 has to be
 * saved after the repricing, or both slots would hold the same pricing.
 */
using System.Linq;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.ComparatifTarification;
using Pribenia.Telefi.Client.Tests;
using ServeurTelefi;
using Xunit;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Tests
{
    /// <summary>
    /// Two pricings of the file in progress kept side by side: the montage screens' "save in slot 1 / 2" store the
    /// priced file in the file manager, the comparison tool shows both, and restoring a slot brings its pricing back.
    /// </summary>
    [Collection("Programme")]
    public class ComparatifTarificationTests
    {
        /// <summary>
        /// Host taken from the collection's fixture; each test connects its own program to it.
        /// </summary>
        private readonly HoteServeurTelefi Serveur;

        public ComparatifTarificationTests(ServeurFixture serveur)
        {
            Serveur = serveur.Hote;
        }

        [Fact]
        public void DeuxVariantesTarifeesSontComparees_LaPremiereSeRestaure()
        {
            var programme = Outils.Connecte(Serveur);
            var affaire = Outils.NouvelleAffaire(programme, prix: 12000, apport: 2000, duree: 36);
            var mensualite36 = affaire.Demande.Tarif.Paliers[0].Montant;
            // A slot that has never been saved reports false; after both saves, both slots report
            // true.
            Assert.False(affaire.ComparatifASauvegarder(1));
            affaire.ComparatifSauvegarder(1);

            // Duration and deposit are changed through property notifications, as the entry fields
            // set them (the deposit as text), so the file is repriced before the monthly amount is
            // read again.
            affaire.NotifyPropertyChange(x => x.DureeSouhaitee, 48);
            affaire.NotifyPropertyChange(x => x.Tarif.MontantApportTTC, "4000");
            var mensualite48 = affaire.Demande.Tarif.Paliers[0].Montant;
            // A longer duration and a larger deposit both lower the monthly amount, so the
            // 48-month variant must cost less per month.
            Assert.True(mensualite48 < mensualite36);
            affaire.ComparatifSauvegarder(2);
            Assert.True(affaire.ComparatifASauvegarder(1) && affaire.ComparatifASauvegarder(2));

            var ecran = Outils.Ouvre<ComparatifTarificationViewModel>(programme, "ComparatifTarification", "ComparatifTarification");
            var variantes = ecran.Model.Items;
            // Items come back in slot order: 36 then 48 months, and deposits 2000 then 4000.
            Assert.Equal(new int?[] { 36, 48 }, variantes.Select(v => v.Duree));
            Assert.Equal(new double?[] { 2000, 4000 }, variantes.Select(v => v.MontantApportTTC));
            // Each saved variant holds exactly one step, whose monthly amount without services
            // must match, to 2 decimals, what the file showed when that slot was saved.
            Assert.Equal(mensualite36, variantes[0].Paliers.Single().ValeurMensuelHorsPrestation.Value, 2);
            Assert.Equal(mensualite48, variantes[1].Paliers.Single().ValeurMensuelHorsPrestation.Value, 2);
            Assert.All(variantes, v => Assert.True(v.ItemVisible && v.EstUnCredit));

            // Restoring acts on the same file object that is held since the start, so its duration
            // and step amount revert to the slot 1 values.
            programme.Get<IMontageDossierContext>().ComparatifRestaureTarif(1);
            Assert.Equal(36, affaire.Demande.Tarif.Duree);
            Assert.Equal(mensualite36, affaire.Demande.Tarif.Paliers[0].Montant, 2);
        }
    }
}
