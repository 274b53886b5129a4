namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Says how beneficial owners are declared for a company. Only the first value goes with a list
    /// of individuals.
    /// </summary>
    public enum TypeBeneficiairesEffectifs
    {
        PersonnesPhysiques,

        AucunBeneficiaireSuperieur25Poucents,

        SocieteeCotee,

        PersonneMorale
    }
}
