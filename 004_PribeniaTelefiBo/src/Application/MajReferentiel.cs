/*
 * Carries a flat set of DateTime stamps, one for each reference list named by a property, plus an
 * integer Id. Every member is marked as a data member, so they travel together as one serialized
 * object. The class has no logic: callers fill and read the values directly, and nothing links the
 * properties to one another or checks them. The properties are not nullable, so a stamp that was
 * never assigned still has a value and is serialized like any other.
 */
using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.Application
{
    /// <summary>
    /// Unlike the other contract classes in this namespace, this class has no DataContract
    /// attribute. Its members are marked DataMember one by one and have no Order.
    /// </summary>
    public class MajReferentiel
    {
        /// <summary>
        /// An unassigned stamp reads as DateTime.MinValue. Treated as a real date, it is older than
        /// any other stamp, so a comparison with a stored stamp always finds it earlier.
        /// </summary>
        [DataMember] public DateTime DateAgence { get; set; }
        /// <summary>
        /// DateTime comparisons use ticks alone and ignore Kind, so local and UTC stamps must be
        /// converted to one kind before they are compared.
        /// </summary>
        [DataMember] public DateTime DateCampagne { get; set; }
        [DataMember] public DateTime DateCanal { get; set; }
        [DataMember] public DateTime DateCategorieAffaire { get; set; }
        [DataMember] public DateTime DateCivilite { get; set; }
        [DataMember] public DateTime DateCodeApe { get; set; }
        [DataMember] public DateTime DateCodeBanque { get; set; }
        [DataMember] public DateTime DateCodificationDecision { get; set; }
        [DataMember] public DateTime DateContratTravail { get; set; }
        [DataMember] public DateTime DateDepreciationMarche { get; set; }
        [DataMember] public DateTime DateDepreciationMarcheMarque { get; set; }
        [DataMember] public DateTime DateDescriptifCampagne { get; set; }
        [DataMember] public DateTime DateEcoTaxe { get; set; }
        [DataMember] public DateTime DateEnergie { get; set; }
        [DataMember] public DateTime DateErreur { get; set; }
        [DataMember] public DateTime DateEtatBien { get; set; }
        [DataMember] public DateTime DateEvenement { get; set; }
        [DataMember] public DateTime DateFormeJuridique { get; set; }
        [DataMember] public DateTime DateGarantieConstructeur { get; set; }
        [DataMember] public DateTime DateGestionDocReferentielCategorie { get; set; }
        [DataMember] public DateTime DateGestionDocReferentielPiece { get; set; }
        [DataMember] public DateTime DateGroupe { get; set; }
        /// <summary>
        /// The Obsolete attribute makes the compiler warn wherever this property is read or
        /// written. It is still a DataMember, so it is still carried with the others.
        /// </summary>
        [DataMember]
        [Obsolete("Plus utilisé 24/11/2010")]
        public DateTime DateJustificatifsEditique { get; set; }
        [DataMember] public DateTime DateLangue { get; set; }
        [DataMember] public DateTime DateMarche { get; set; }
        [DataMember] public DateTime DateMarque { get; set; }
        [DataMember] public DateTime DateMarqueCommerciale { get; set; }
        [DataMember] public DateTime DateMarqueCommercialeRegle { get; set; }
        [DataMember] public DateTime DatePackPrestationsCommerciale { get; set; }
        [DataMember] public DateTime DateNature { get; set; }
        [DataMember] public DateTime DateNatureDocument { get; set; }
        [DataMember] public DateTime DateNiveauxPrix { get; set; }
        [DataMember] public DateTime DateOrigine { get; set; }
        [DataMember] public DateTime DateParametre { get; set; }
        [DataMember] public DateTime DatePays { get; set; }
        [DataMember] public DateTime DatePeriodicite { get; set; }
        [DataMember] public DateTime DatePolitiquePrestation { get; set; }
        [DataMember] public DateTime DatePolitiquePrix { get; set; }
        [DataMember] public DateTime DateProduitCommercial { get; set; }
        [DataMember] public DateTime DateExceptionLA11SansEntretien { get; set; }
        [DataMember] public DateTime DateProduitFinancement { get; set; }
        [DataMember] public DateTime DateProduitFinancier { get; set; }
        [DataMember] public DateTime DateOrigineApport { get; set; }
        [DataMember] public DateTime DateProfession { get; set; }
        [DataMember] public DateTime DateQuantieme { get; set; }
        [DataMember] public DateTime DateReseau { get; set; }
        [DataMember] public DateTime DateSecteur { get; set; }
        [DataMember] public DateTime DateService { get; set; }
        [DataMember] public DateTime DateSeuilTauxVR { get; set; }
        [DataMember] public DateTime DateSituationFamiliale { get; set; }
        [DataMember] public DateTime DateSituationImmo { get; set; }
        [DataMember] public DateTime DateSocieteGestion { get; set; }
        [DataMember] public DateTime DateStatut { get; set; }
        [DataMember] public DateTime DateStatutDocument { get; set; }
        [DataMember] public DateTime DateStatutMandat { get; set; }
        [DataMember] public DateTime DateTauxReferenceMarche { get; set; }
        [DataMember] public DateTime DateTaxe { get; set; }
        [DataMember] public DateTime DateTrancheAgeMarche { get; set; }
        [DataMember] public DateTime DateTypeCharge { get; set; }
        [DataMember] public DateTime DateTypeContractant { get; set; }
        [DataMember] public DateTime DateTypeEngagementReprise { get; set; }
        [DataMember] public DateTime DateTypeFinancement { get; set; }
        [DataMember] public DateTime DateTypePiecesJustificatives { get; set; }
        [DataMember] public DateTime DateTypeRelationTiers { get; set; }
        [DataMember] public DateTime DateTypeRevenu { get; set; }
        [DataMember] public DateTime DateTypeStructure { get; set; }
        [DataMember] public DateTime DateTypeTarification { get; set; }
        [DataMember] public DateTime DateTypeUsageBien { get; set; }
        [DataMember] public DateTime DateVilleRcs { get; set; }
        /// <summary>
        /// This is the only member that is not a date; it is an int that defaults to 0 when not
        /// assigned.
        /// </summary>
        [DataMember] public int Id { get; set; }
        [DataMember] public DateTime DateExtranet { get; set; }
        [DataMember] public DateTime DateFraisGage { get; set; }
        [DataMember] public DateTime DateMotifQS { get; set; }
        [DataMember] public DateTime DateModifSegment { get; set; }
        [DataMember] public DateTime DateSourceBe { get; set; }
        [DataMember] public DateTime DateStatutBe { get; set; }
        [DataMember] public DateTime DatePackagePrestation { get; set; }
    }
}
