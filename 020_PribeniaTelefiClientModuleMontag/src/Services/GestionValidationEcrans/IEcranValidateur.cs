namespace Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans
{
    using Objects = Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

    /// <summary>
    /// Inerface décrivant la classe utilisée pour la validation des écrans.
    /// </summary>
    public interface IEcranValidateur
    {
        /// <summary>
        /// Obtient le type de la vue
        /// </summary>
        /// <value>
        /// Le type de la vue.
        /// </value>
        EcranValidateurType Type
        {
            // Each validator serves exactly one screen type, and that type is the key used when
            // asking whether a screen is valid or can be left.
            get;
        }

        /// <summary>
        /// Obtient si ecran est un écran tiers.
        /// </summary>
        /// <value>
        /// <c>True</c> si l'ecran est un écran tiers; sinon <c>False</c>.
        /// </value>
        bool EstEcranValidateurTypePourTiers();

        /// <summary>
        /// Permet de savoir si on peut quitter l'écran.
        /// </summary>
        /// <param name="demande">La demande.</param>
        /// <param name="peutAllerAEcranPrecedent">si mis à <c>true</c> [s'il peut aller à l'écran précédent].</param>
        /// <param name="peutAllerAEcranSuivant">si mis à <c>true</c> [s'il peut aller à l'écran suivant].</param>
        /// <returns><c>true</c> si l'on peut quitter l'écran; sinon <c>false</c>.</returns>
        bool PeutQuitterEcran(Objects.IDemande demande, out bool peutAllerAEcranPrecedent, out bool peutAllerAEcranSuivant);
    }
}
