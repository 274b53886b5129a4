using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using Pribenia.Telefi.Bo.Habilitation;

namespace Pribenia.Telefi.Bo.Tarification
{
	/// <summary>
	/// Représente l'identifiant du tarif
	/// </summary>
	[DebuggerDisplay("TarifIdentifiant[Id='{Id}' / AId='{AId}' / NumeroAffaire='{NumeroAffaire}' / ANumeroAffaire='{ANumeroAffaire}' / ProjetId='{ProjetId}' / AProjetId='{AProjetId}' / NumeroAffaireTherefore={NumeroAffaireTherefore} / ANumeroAffaireTherefore={ANumeroAffaireTherefore} / EstProjetIdVisible='{EstProjetIdVisible}' ]")]
	[DataContract]
	public class TarifIdentifiant : IEquatable<TarifIdentifiant>, IComparable, IComparable<TarifIdentifiant>
	{
		/// <summary>
		/// Détermine si <see cref="_id"/> est fourni.
		/// </summary>
		[DataMember]
		private bool _aId;

		/// <summary>
		/// Détermine si <see cref="_numeroAffaire"/> est fourni.
		/// </summary>
		[DataMember]
		private bool _aNumeroAffaire;

		/// <summary>
		/// Détermine si <see cref="_numeroAffaireTherefore"/> est fourni.
		/// </summary>
		[DataMember]
		private bool _aNumeroAffaireTherefore;

		/// <summary>
		/// Détermine si <see cref="_projetId"/> est fourni.
		/// </summary>
		[DataMember]
		private bool _aProjetId;

		/// <summary>
		/// Détermine si il faut afficher le <see cref="_projetId"/> quand <see cref="_numeroAffaire"/> n'est pas renseigné.
		/// </summary>
		[DataMember]
		private bool _estProjetIdVisible;

		/// <summary>
		/// Identifiant du tarif (<see cref="TarificationEntity.IdTarification"/>).
		/// </summary>
		[DataMember]
		private long _id;

		/// <summary>
		/// Code de l'affaire (<see cref="Tarif.NoAffaire"/>).
		/// </summary>
		[DataMember]
		private string _numeroAffaire;

		/// <summary>
		/// Numéro Therefore de l'affaire (<see cref="Tarif.NumeroAffaireTherefore"/>).
		/// </summary>
		[DataMember]
		private string _numeroAffaireTherefore;

		/// <summary>
		/// Identifiant du projet (<see cref="ProjetEntity.IdProjet"/>).
		/// </summary>
		[DataMember]
		private long? _projetId;

		#region Constructeurs

		/// <summary>
		/// Initialise une nouvelle instance de <see cref="TarifIdentifiant"/>.
		/// </summary>
		/// <param name="estProjetIdVisible">Flag d'affichage</param>
		internal TarifIdentifiant(long id, long? projetId, string numeroAffaire, string numeroAffaireTherefore, bool estProjetIdVisible)
		{
			_id = id;
			// Only a strictly positive id counts as provided, so the 0 used for an empty
			// identifier leaves AId false.
			_aId = Id > 0;

			_projetId = projetId;
			// A null, zero or negative project id all count as absent.
			_aProjetId = projetId.HasValue && projetId.Value > 0;

			_numeroAffaire = numeroAffaire;
			// Both null and empty strings count as absent.
			_aNumeroAffaire = (!string.IsNullOrEmpty(numeroAffaire));

			_numeroAffaireTherefore = numeroAffaireTherefore;
			_aNumeroAffaireTherefore = (!string.IsNullOrEmpty(numeroAffaireTherefore));

			_estProjetIdVisible = estProjetIdVisible;
		}

		/// <summary>
		/// Méthodes de transition tant que les pages sont différentes entre les modes
		/// </summary>
		public static TarifIdentifiant ObtenirTarifIdentifiantVide(Utilisateur utilisateur)
		{
			// A null user yields an identifier that never shows the project id.
			bool estModeProjet = (utilisateur != null && utilisateur.IsActif_ModeProjet);
			// All fields are absent here, so ToString returns an empty string.
			return new TarifIdentifiant(0, null, null, null, estModeProjet);
		}

		/// <summary>
		/// Obtient l'identifiant d'un tarif.
		/// </summary>
		internal static TarifIdentifiant GetTarifIdentifiant(Tarif tarif, bool estProjetIdVisible)
		{
			long id = 0;
			long? projetId = null;
			string numeroAffaire = null;
			string numeroAffaireTherefore = null;
			if (tarif != null)
			{
				id = tarif.IdTarification;
				// An offer with no Projet gives a null project id rather than failing.
				projetId = (tarif.Projet == null) ? (long?) null : tarif.Projet.IdProjet;
				numeroAffaire = tarif.NoAffaire;
				numeroAffaireTherefore = tarif.NumeroAffaireTherefore;
			}
			return new TarifIdentifiant(id, projetId, numeroAffaire, numeroAffaireTherefore, estProjetIdVisible);
		}

		/// <summary>
		/// Obtient l'identifiant d'un tarif.
		/// </summary>
		internal static TarifIdentifiant GetTarifIdentifiant(TarifList tarifList, bool estProjetIdVisible)
		{
			long id = 0;
			long? projetId = null;
			string numeroAffaire = null;
			string numeroAffaireTherefore = null;
			if (tarifList != null)
			{
				// A null IdTarification becomes 0, which then reads as "no id".
				id = tarifList.IdTarification.GetValueOrDefault();
				projetId = tarifList.IdProjet;
				numeroAffaire = tarifList.NoAffaire;
				numeroAffaireTherefore = tarifList.NumeroAffaireTherefore;
			}
			return new TarifIdentifiant(id, projetId, numeroAffaire, numeroAffaireTherefore, estProjetIdVisible);
		}

		#endregion

		#region Propriétés

		/// <summary>
		/// Détermine si <see cref="_id"/> est fourni.
		/// </summary>
		[IgnoreDataMember]
		public bool AId
		{
			get { return _aId; }
		}

		/// <summary>
		/// Détermine si <see cref="_numeroAffaire"/> est fourni.
		/// </summary>
		[IgnoreDataMember]
		public bool ANumeroAffaire
		{
			get { return _aNumeroAffaire; }
		}

		/// <summary>
		/// Détermine si <see cref="_numeroAffaireTherefore"/> est fourni.
		/// </summary>
		[IgnoreDataMember]
		public bool ANumeroAffaireTherefore
		{
			get { return _aNumeroAffaireTherefore; }
		}

		/// <summary>
		/// Détermine si <see cref="_projetId"/> est fourni.
		/// </summary>
		[IgnoreDataMember]
		public bool AProjetId
		{
			get { return _aProjetId; }
		}

		/// <summary>
		/// Obtient l'identifiant du tarif (<see cref="TarificationEntity.IdTarification"/>).
		/// </summary>
		[IgnoreDataMember]
		public long Id
		{
			get { return _id; }
		}

		/// <summary>
		/// Obtient le code de l'affaire.
		/// </summary>
		[IgnoreDataMember]
		public string NumeroAffaire
		{
			get { return _numeroAffaire; }
		}

		/// <summary>
		/// Obtient le numéro Therefore de l'affaire.
		/// </summary>
		[IgnoreDataMember]
		public string NumeroAffaireTherefore
		{
			get { return _numeroAffaireTherefore; }
		}

		/// <summary>
		/// Obtient l'identifiant du projet d'un tarif (<see cref="Tarif.Projet"/> / <see cref="ProjetEntity.IdProjet"/>).
		/// </summary>
		[IgnoreDataMember]
		public long? ProjetId
		{
			get { return _projetId; }
		}

		/// <summary>
		/// Détermine si il faut afficher le <see cref="ProjetId"/> si <see cref="NumeroAffaire"/> n'est pas renseigné.
		/// </summary>
		[IgnoreDataMember]
		protected bool EstProjetIdVisible
		{
			get { return _estProjetIdVisible; }
		}

		#endregion

		#region Methodes

		#region Override

		/// <summary>
		/// <see cref="Object.Equals(object)" />
		/// </summary>
		public override bool Equals(object other)
		{
			// same instance?
			if (other == this)
			{
				return true;
			}
			// nothing
			if (other == null)
			{
				return false;
			}
			// compare types
			if (GetType() != other.GetType())
			{
				return false;
			}

			// The type check above makes this cast safe for subclasses of matching type only.
			return Equals((TarifIdentifiant) other);
		}

		/// <summary>
		/// <see cref="IEquatable{T}.Equals(T)" />
		/// </summary>
		public bool Equals(TarifIdentifiant other)
		{
			// same instance?
			if (other == this)
			{
				return true;
			}
			// nothing
			if (other == null)
			{
				return false;
			}
			// compare id
			if (Id != other.Id)
			{
				return false;
			}
			// compare string
			if (!string.Equals(NumeroAffaire, other.NumeroAffaire))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// <see cref="Object.GetHashCode()" />
		/// </summary>
		public override int GetHashCode()
		{
			// The hash uses the same two fields as Equals, so equal identifiers hash alike. A null
			// NumeroAffaire contributes 0.
			var result = 7;
			result = 31 * result + Id.GetHashCode();
			result = 31 * result + (NumeroAffaire == null ? 0 : NumeroAffaire.GetHashCode());
			return result;
		}

		/// <summary>
		/// <see cref="Object.ToString()" />
		/// </summary>
		public override string ToString()
		{
			// Example outputs: "A123 (42)" with both values, "42/7" with only the id and a visible
			// project 7, "A123" with only the number.
			if ((!ANumeroAffaire) && (!AId))
			{
				return string.Empty;
			}

			var builder = new System.Text.StringBuilder(20);
			if (ANumeroAffaire)
			{
				builder.Append(NumeroAffaire);
			}
			if (AId)
			{
				if (ANumeroAffaire)
				{
					builder.Append(" (").Append(Id);
				}
				else
				{
					builder.Append(Id);
				}
			}
			// The project id is appended only when there is no NumeroAffaire. Without an id this
			// gives "/7".
			if (!ANumeroAffaire && AProjetId && EstProjetIdVisible)
			{
				builder.Append('/').Append(ProjetId);
			}
			if (ANumeroAffaire && AId)
			{
				builder.Append(')');
			}
			return builder.ToString();
		}

		#endregion

		#region IComparable

		/// <summary>
		/// A null other sorts this instance after it. A non-TarifIdentifiant other throws.
		/// </summary>
		public int CompareTo(object other)
		{
			// Same ?
			if (this == other)
			{
				return 0;
			}
			// Ordering logic, put null at the end
			if (other == null)
			{
				return 1;
			}
			// Invalid input?
			if (!(other is TarifIdentifiant))
			{
				throw new ArgumentException();
			}

			return CompareTo((TarifIdentifiant) other);
		}

		#endregion

		#region IComparable<T>

		public int CompareTo(TarifIdentifiant other)
		{
			if (this == other)
			{
				return 0;
			}
			// Ordering logic, put null at the end
			if (other == null)
			{
				return 1;
			}

			// Compare sur le numéro d'affaire
			int result;
			// NumeroAffaire is compared when either side has one. Otherwise ordering falls back
			// to Id alone.
			if (ANumeroAffaire || other.ANumeroAffaire)
			{
				result = string.Compare(NumeroAffaire, other.NumeroAffaire);
				if (result != 0)
				{
					return result;
				}
			}
			// Compare sur les ids
			return Id.CompareTo(other.Id);
		}

		#endregion

		#endregion
	}
}
