namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Says how beneficial owners are declared for a company. Only the first value and Autres go with a list
    /// of individuals.
    /// </summary>
    public enum TypeBeneficiairesEffectifs
    {
        PersonnesPhysiques,

        AucunBeneficiaireSuperieur25Poucents,

        SocieteeCotee,

        PersonneMorale,

        NAppartiensPas,

        PersonneHerite,

        PersonnesAssocie,

        Autres,

        EntiteFermeeConnueSansActionnariat,

        // Noms employés par l'orchestration pour les mêmes déclarations.
        PersonnePhysique = PersonnesPhysiques,

        Aucun = AucunBeneficiaireSuperieur25Poucents,

        // Noms employés par l'écran des bénéficiaires effectifs du montage dossier pour les mêmes déclarations.
        BeneficiairesEffectifsConnus = PersonnesPhysiques,

        AucunePersonnePhysiqueNeDetientAu25PourCentDeLaSociete = AucunBeneficiaireSuperieur25Poucents,

        SocieteCotee = SocieteeCotee,

        PasDeBeneficiaireEffectifConnuMaisUneAutreSocieteDetientLaMajorite = PersonneMorale
    }
}
