namespace Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans
{
    using Objects = Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

    /// <summary>
    /// Enumeration des différents écrans existant.
    /// </summary>
    public enum EcranValidateurType
    {
        /// <summary>
        /// Ecran Bien 01 pour un bien de type auto.
        /// </summary>
        Bien01Auto = 1,

        /// <summary>
        /// Ecran Bien 01 pour un bien de type moto.
        /// </summary>
        Bien01Moto,

        /// <summary>
        /// Ecran Bien 01 pour un bien de type loisir.
        /// </summary>
        Bien01Loisir,

        /// <summary>
        /// Ecran tiers 01
        /// </summary>
        Tiers01,

        /// <summary>
        /// Ecran Tiers 02
        /// </summary>
        Tiers02,

        /// <summary>
        /// Ecran Tiers 03
        /// </summary>
        Tiers03,

        /// <summary>
        /// Ecran Tiers 04
        /// </summary>
        Tiers04,

        /// <summary>
        /// Ecran Tiers 05
        /// </summary>
        Tiers05,

        /// <summary>
        /// Ecran Tiers 06
        /// </summary>
        Tiers06,

        /// <summary>
        /// Ecran Tiers 07
        /// </summary>
        Tiers07,

        /// <summary>
        /// Ecran Tiers 08
        /// </summary>
        Tiers08,

        /// <summary>
        /// Ecran d'impression
        /// </summary>
        Impression,

        /// <summary>
        /// Ecran de sauvegarde
        /// </summary>
        Sauvegarde,

        /// <summary>
        /// Ecran Tarification 01
        /// </summary>
        Tarification01,

        /// <summary>
        /// Ecran Tarification 02
        /// </summary>
        Tarification02,

        /// <summary>
        /// Ecran Transfert 01
        /// </summary>
        Transfert01,

        /// <summary>
        /// Ecran Transfert 02
        /// </summary>
        Transfert02,

        /// <summary>
        /// Ecran Signature électronique 01.
        /// </summary>
        SignatureElectronique01,

        /// <summary>
        /// Ecran Bien 02 pour un bien de type auto.
        /// </summary>
        Bien02Auto,

        /// <summary>
        /// Ecran gestion des notes pour la phase de souscription.
        /// </summary>
        GestionNotes,

        /// <summary>
        /// Ecran Tiers 10
        /// </summary>
        Tiers10,
        /// <summary>
        /// Ecran Tiers 11
        /// </summary>
        Tiers11,
        /// <summary>
        /// Ecran Tiers 12
        /// </summary>
        Tiers12,
        /// <summary>
        /// Ecran Tiers 13
        /// </summary>
        Tiers13,
        /// <summary>
        /// Ecran Tiers 14
        /// </summary>
        Tiers14,
        /// <summary>
        /// Ecran Tiers 15
        /// </summary>
        Tiers15,
    }
}
