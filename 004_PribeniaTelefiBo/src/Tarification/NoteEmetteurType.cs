using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Tarification
{
    /// <summary>
    /// Starts at 1, so an unset default value of 0 names no issuer type.
    /// </summary>
    [DataContract(Namespace = "")]
    public enum NoteEmetteurType
    {
        [EnumMember] Apporteur = 1,
        [EnumMember] Agence = 2,

        // Noms employés par les modules clients : côté agence (assureur, interne) ou côté
        // apporteur (concession, propositionnaire, client).
        ASSUREUR = Agence,
        Interne = Agence,
        Concession = Apporteur,
        PROPOSITIONNAIRE = Apporteur,
        Client = Apporteur,
        Assureur = Apporteur
    }
}
