using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Habilitation
{
    /// <summary>
    /// BO pour l'attribution des permissions à des utilisateurs en rapport avec leur profil et le site.
    /// </summary>
    [DataContract(Namespace = "", IsReference = true)]
    public class UtilisateurAffectation
    {
        /// <summary>
        /// L'id de l'utilisateur.
        /// </summary>
        [DataMember]
        public int IdUtilisateur { get; set; }

        /// <summary>
        /// Le libellé du profil.
        /// </summary>
        [DataMember]
        public string LibelleProfil { get; set; }

        /// <summary>
        /// Le login de l'utilisateur.
        /// </summary>
        [DataMember]
        public string Login { get; set; }

        /// <summary>
        /// L'id du profil.
        /// </summary>
        [DataMember]
        public int IdProfil { get; set; }

        /// <summary>
        /// Le code de la concession.
        /// </summary>
        [DataMember]
        public string CodeConcession { get; set; }

        /// <summary>
        /// La raison sociale de la concession de l'agence de rattachement de l'utilisateur.
        /// </summary>
        [DataMember]
        public string ConcessionRaisonSociale { get; set; }

        /// <summary>
        /// La date de fin de validité de l'utilisateur.
        /// </summary>
        [IgnoreDataMember]
        public DateTime? DateFinValidite { get; set; }
    }
}
