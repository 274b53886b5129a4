/*
 * Input values (market, dealer, vehicle state and brand) describing a dossier for choosing a
 * management company.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial.PilotageSocieteGestion
{
    public class DeterminationSocieteGestionContexte
    {
        public string MarcheCode { set; get; }
        public Concession Apporteur { set; get; }
        public string EtatVehiculeCode { set; get; }
        public string MarqueCode { set; get; }
    }
}
