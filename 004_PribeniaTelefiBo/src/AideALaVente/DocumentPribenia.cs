using System;
using System.Runtime.Serialization;

namespace Pribenia.Telefi.Bo.AideALaVente
{
    /// <summary>
    /// Sales-aid document record: label and URL, flags for whether agencies and/or business
    /// introducers see it, language code and audit fields. Members are virtual so they can be
    /// overridden or proxied.
    /// </summary>
    [DataContract(Namespace = "")]
    public class DocumentPribenia
    {
       /// <summary>
       /// Property Id (DOC_ID) of the class DocumentPribenia.
       /// </summary>
       [DataMember()]
       public virtual int Id { get; set; }
       /// <summary>
       /// Property Libelle (DOC_LIBELLE) of the class DocumentPribenia.
       /// </summary>
       [DataMember()]
       public virtual string Libelle { get; set; }
       /// <summary>
       /// Property Url (DOC_URL) of the class DocumentPribenia.
       /// </summary>
       [DataMember()]
       public virtual string Url { get; set; }
       /// <summary>
       /// Property IsForAgence (DOC_FLAG_IS_AGENCE) of the class DocumentPribenia.
       /// </summary>
       [DataMember()]
       public virtual bool IsForAgence { get; set; }
       /// <summary>
       /// Property IsForApporteur (DOC_FLAG_IS_APPORTEUR) of the class DocumentPribenia.
       /// </summary>
       [DataMember()]
       public virtual bool IsForApporteur { get; set; }
       /// <summary>
       /// Property DateCreation (DATE_CREATION) of the class DocumentPribenia.
       /// </summary>
       [DataMember()]
       public virtual DateTime DateCreation { get; set; }
       /// <summary>
       /// Property DateModification (DATE_MODIFICATION) of the class DocumentPribenia.
       /// </summary>
       [DataMember()]
       public virtual DateTime? DateModification { get; set; }
       /// String  Property
       /// <summary>
       /// Property LoginCreation (UTILISATEUR_CREATION) of the class DocumentPribenia.
       /// </summary>      
       [DataMember()]
       public virtual string LoginCreation { get; set; }
       /// String  Property
       /// <summary>
       /// Property LoginModification (UTILISATEUR_MODIFICATION) of the class DocumentPribenia.
       /// </summary>      
       [DataMember()]
       public virtual string LoginModification { get; set; }
       /// String  Property
       /// <summary>
       /// Property CodeLangue (CODE_LANGUE) of the class DocumentPribenia.
       /// </summary>      
       [DataMember()]
       public virtual string CodeLangue { get; set; }
    }
}
