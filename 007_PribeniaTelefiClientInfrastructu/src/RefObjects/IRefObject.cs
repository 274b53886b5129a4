/*
 * Declares the contract for reference objects. Each one carries a comparable key Code, a Value,
 * display Text, a StringCode, an Order and an Active flag, and can register localized data per
 * culture.
 */
#region

using System;
using System.Diagnostics.CodeAnalysis;
using Pribenia.Telefi.Client.Infrastructure.Globalization;

#endregion

namespace Pribenia.Telefi.Client.Infrastructure.RefObjects
{
	/// <summary>
	/// Représente un objet pour lequel on registre les données textuelles localisées
	/// </summary>
	/// <typeparam name="T">Type de l'objet</typeparam>
	public interface IRegisterLocalizedData<T>
	{
		void RegisterLocalizedData(System.Globalization.CultureInfo cultureInfo, LocalizedPropertyMetadata<T> localizedPropertyMetadata, object localizedData);
	}

	/// <summary>
	/// The constraint T : IRefObject&lt;TKey, TValue, T&gt; makes equality, comparison and
	/// localized-data registration typed on the concrete implementing type itself.
	/// </summary>
	public interface IRefObject<TKey, TValue, T> :
		IEquatable<T>,
		IRegisterLocalizedData<T>,
		IComparable, IComparable<T>,
		IDisposable
		where TKey : IComparable
		where T : IRefObject<TKey, TValue, T>
	{
		TKey Code { get; }
		TValue Value { get; }
		string Text { get; }
		string StringCode { get; }
		long Order { get; }
		bool Active { get; }

		S GetValue<S>();

		S GetValueOrDefault<S>(S defaultValue);

		bool TryGetValue<S>(out S value);
	}
}
