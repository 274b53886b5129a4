/*
 * Holds one accessory entry, with a label and a TTC and HT amount, as framework-declared
 * properties. It is used as the item type of the Accessoires collection in Bien02AutoModel, and
 * its getters and setters only forward to GetValue and SetValue.
 */
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Caliburn.ModelFramework;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionBien.Auto
{
   public class BienAccessoireModel : ModelAbstractBase
   {
      #region Programmeur - Personnalisation

      #region Constructeur

      #endregion

      #region Méthodes

      #endregion

      #endregion

      #region Modèles

      #endregion

      #region Propriétés

      #region Generated

      public static readonly IPropertyDefinition<string> LibelleProperty =
         Property<BienAccessoireModel, string>(x => x.Libelle);

      public string Libelle
      {
         get => GetValue(LibelleProperty);
         set => SetValue(LibelleProperty, value);
      }

      /// <summary>
      /// MontantTTC and MontantHT are stored independently, so setting one does not change the
      /// other.
      /// </summary>
      public static readonly IPropertyDefinition<double?> MontantTTCProperty =
         Property<BienAccessoireModel, double?>(x => x.MontantTTC);

      public double? MontantTTC
      {
         get => GetValue(MontantTTCProperty);
         set => SetValue(MontantTTCProperty, value);
      }

      /// <summary>
      /// Null here means no HT amount rather than 0. Any sum taken over a list of these entries has
      /// to decide how to treat null.
      /// </summary>
      public static readonly IPropertyDefinition<double?> MontantHTProperty =
         Property<BienAccessoireModel, double?>(x => x.MontantHT);

      public double? MontantHT
      {
         get => GetValue(MontantHTProperty);
         set => SetValue(MontantHTProperty, value);
      }

      #endregion
      #endregion
   }
}
