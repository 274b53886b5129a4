/*
 * Declares one row of an amortisation schedule: its instalment number and that instalment's
 * amounts, all held as double.
 */
namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    public interface IAmortissement
    {
        double Decompte { get; set; }
        double Frais { get; set; }
        double Interet { get; set; }
        double MontantAmorti { get; set; }
        double MontantEcheance { get; set; }
        int NumeroEcheance { get; set; }
    }
}
