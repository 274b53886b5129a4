namespace Pribenia.Telefi.Bo.Tarification
{
    /// <summary>
    /// Type d'un seuil de taux de VR (ISeuilTauxVR.Type porte le nom du membre) ; seul l'écran de
    /// synthèse de décision le lit, pour le contrôle de la VR saisie par rapport à la préconisation.
    /// </summary>
    public enum TypeSeuil
    {
        PreconisationAccepteDepuisVR
    }
}
