/*
 * Holds the form state for a contractant entry: a contractant type and a civility, each kept both
 * as an object and as a code, the lists the user picks them from, the name, first name and raison
 * sociale fields, and flags saying which fields must be entered and whether the entry is valid.
 * Every property reads and writes through the base class's GetValue and SetValue, keyed by one
 * static property definition per property. The model has no logic of its own: the flags and lists
 * are set by whatever code uses it.
 */
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Module.Core.UI.Models.Accueil
{
    /// <summary>
    /// Adds no constructor or methods, so every property starts with the default value the base
    /// class's value store gives it until a caller sets it.
    /// </summary>
    public class MontageDossierEnModePourLeCompteDUnCanalAcquisitionContractantModel : ModelAbstractBase
    {
        /// <summary>
        /// Kept apart from CiviliteCode, and nothing in this class keeps the two in step, so a
        /// caller that changes one must also update the other.
        /// </summary>
        public ICivilite Civilite
        {
            get { return GetValue(CiviliteProperty); }
            set { SetValue(CiviliteProperty, value); }
        }

        public string CiviliteCode
        {
            get { return GetValue(CiviliteCodeProperty); }
            set { SetValue(CiviliteCodeProperty, value); }
        }

        /// <summary>
        /// Each entry is a Pair of two strings. Replacing the whole collection goes through
        /// SetValue, while adding to or removing from the current collection does not touch this
        /// setter.
        /// </summary>
        public BindableCollection<Pair<string, string>> Civilites
        {
            get { return GetValue(CivilitesProperty); }
            set { SetValue(CivilitesProperty, value); }
        }

        /// <summary>
        /// This flag and DoitSaisirRaisonSociale are separate values. Nothing here stops both being
        /// true or both false, so any rule that only one applies is kept by the code that sets
        /// them.
        /// </summary>
        public bool DoitSaisirCiviliteNomPrenom
        {
            get { return GetValue(DoitSaisirCiviliteNomPrenomProperty); }
            set { SetValue(DoitSaisirCiviliteNomPrenomProperty, value); }
        }

        public bool DoitSaisirRaisonSociale
        {
            get { return GetValue(DoitSaisirRaisonSocialeProperty); }
            set { SetValue(DoitSaisirRaisonSocialeProperty, value); }
        }

        /// <summary>
        /// Only stores a result. Nothing here computes it from the fields, so it stays as set until
        /// a caller writes it again.
        /// </summary>
        public bool DonneesSaisiesValides
        {
            get { return GetValue(DonneesSaisiesValidesProperty); }
            set { SetValue(DonneesSaisiesValidesProperty, value); }
        }

        public string Nom
        {
            get { return GetValue(NomProperty); }
            set { SetValue(NomProperty, value); }
        }

        public string Prenom
        {
            get { return GetValue(PrenomProperty); }
            set { SetValue(PrenomProperty, value); }
        }

        public string RaisonSociale
        {
            get { return GetValue(RaisonSocialeProperty); }
            set { SetValue(RaisonSocialeProperty, value); }
        }

        /// <summary>
        /// Like Civilite, this object and TypeContractantCode are separate values that the caller
        /// keeps consistent.
        /// </summary>
        public ITypeContractant TypeContractant
        {
            get { return GetValue(TypeContractantProperty); }
            set { SetValue(TypeContractantProperty, value); }
        }

        public string TypeContractantCode
        {
            get { return GetValue(TypeContractantCodeProperty); }
            set { SetValue(TypeContractantCodeProperty, value); }
        }

        public BindableCollection<Pair<string, string>> TypesContractant
        {
            get { return GetValue(TypesContractantProperty); }
            set { SetValue(TypesContractantProperty, value); }
        }

        /// <summary>
        /// Each definition's lambda must name the property that uses the definition. If a getter or
        /// setter passed a different definition, it would read or write that other property's
        /// value.
        /// </summary>
        static readonly IPropertyDefinition<string> CiviliteCodeProperty =
            Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionContractantModel, string>(x => x.CiviliteCode);

        static readonly IPropertyDefinition<ICivilite> CiviliteProperty =
            Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionContractantModel, ICivilite>(x => x.Civilite);

        static readonly IPropertyDefinition<BindableCollection<Pair<string, string>>> CivilitesProperty =
            Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionContractantModel, BindableCollection<Pair<string, string>>>(
                x => x.Civilites);

        static readonly IPropertyDefinition<bool> DoitSaisirCiviliteNomPrenomProperty =
            Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionContractantModel, bool>(
                x => x.DoitSaisirCiviliteNomPrenom);

        static readonly IPropertyDefinition<bool> DoitSaisirRaisonSocialeProperty =
            Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionContractantModel, bool>(
                x => x.DoitSaisirRaisonSociale);

        static readonly IPropertyDefinition<bool> DonneesSaisiesValidesProperty =
            Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionContractantModel, bool>(
                x => x.DonneesSaisiesValides);

        static readonly IPropertyDefinition<string> NomProperty =
            Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionContractantModel, string>(x => x.Nom);

        static readonly IPropertyDefinition<string> PrenomProperty =
            Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionContractantModel, string>(x => x.Prenom);

        static readonly IPropertyDefinition<string> RaisonSocialeProperty =
            Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionContractantModel, string>(x => x.RaisonSociale);

        static readonly IPropertyDefinition<string> TypeContractantCodeProperty =
            Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionContractantModel, string>(
                x => x.TypeContractantCode);

        static readonly IPropertyDefinition<ITypeContractant> TypeContractantProperty =
            Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionContractantModel, ITypeContractant>(
                x => x.TypeContractant);

        /// <summary>
        /// Declaring these fields after the properties is safe: static fields are set up before any
        /// instance exists, so before any getter or setter can run.
        /// </summary>
        static readonly IPropertyDefinition<BindableCollection<Pair<string, string>>> TypesContractantProperty =
            Property<MontageDossierEnModePourLeCompteDUnCanalAcquisitionContractantModel, BindableCollection<Pair<string, string>>>(
                x => x.TypesContractant);
    }
}
