/*
 * Carries the outcome of a vehicle search as three independently settable parts: a
 * BienVehiculeMotoriseReference business object, an IModele in ModeleArgus and an IModelesSIV in
 * ModelesSIV, exposed through IRechercheBienResultat with no validation or defaults.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects {
    using Pribenia.Telefi.Bo.Biens;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
    
    public class RechercheBienResultat : IRechercheBienResultat {
        public Pribenia.Telefi.Bo.Biens.BienVehiculeMotoriseReference BienVehiculeMotoriseReference { get; set; }
        public Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModele ModeleArgus { get; set; }
        public Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModelesSIV ModelesSIV { get; set; }
    }
}
