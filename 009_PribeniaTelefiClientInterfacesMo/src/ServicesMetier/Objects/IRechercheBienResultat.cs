/*
 * Result of an asset search, carrying the motor-vehicle reference with its Argus model and SIV
 * models; GestionBienInitialiseBien takes it as input.
 */
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects
{
    public interface IRechercheBienResultat
    {
        BienVehiculeMotoriseReference BienVehiculeMotoriseReference { get; }

        IModele ModeleArgus { get; }

        IModelesSIV ModelesSIV { get; }
    }
}
