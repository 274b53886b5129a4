namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    using Caliburn.ModelFramework;

    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

    using System;

    /// <summary>
    /// Modèle vue <see cref="PorteFeuilleBase"/>
    /// </summary>
    public class PorteFeuilleBase : ModelAbstractBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PorteFeuilleBase"/> class.
        /// </summary>
        /// <param name="debut">Date début du filtre</param>
        /// <param name="fin">Date de fin du filtre</param>
        public PorteFeuilleBase(DateTime? debut, DateTime? fin)
        {
            // The dates are written through the properties, so the initial values go through the
            // same SetValue path as later edits. Either bound may be null, and no order between
            // start and end is enforced; a start after the end is accepted.
            this.DateDebutPeriode = debut;
            this.DateFinPeriode = fin;
        }
        #region Propriétés

        /// <summary>
        /// These definitions belong to the base class and are shared by every derived portfolio
        /// model, so all of them get the same period handling.
        /// </summary>
        private static readonly IPropertyDefinition<DateTime?> DateDebutPeriodeProperty = Property<PorteFeuilleBase, DateTime?>(x => x.DateDebutPeriode);
        private static readonly IPropertyDefinition<DateTime?> DateFinPeriodeProperty = Property<PorteFeuilleBase, DateTime?>(x => x.DateFinPeriode);

        /// <summary>
        /// Récupère ou fixe la date du début de la période sélectionnée
        /// </summary>
        public DateTime? DateDebutPeriode
        {
            get
            {
                return this.GetValue(DateDebutPeriodeProperty);
            }

            set
            {
                // There is no range check against DateFinPeriode. Any validation of the period is
                // left to the caller.
                this.SetValue(DateDebutPeriodeProperty, value);
            }
        }

        /// <summary>
        /// Récupère ou fixe la date de fin de période sélectionnée
        /// </summary>
        public DateTime? DateFinPeriode
        {
            get
            {
                return this.GetValue(DateFinPeriodeProperty);
            }

            set
            {
                this.SetValue(DateFinPeriodeProperty, value);
            }
        }

        #endregion
    }
}
