namespace Pribenia.Telefi.Bo {
	using System.Diagnostics;

	using System.Runtime.Serialization;

	/// <summary>
	/// Représente une classe ImportManagerInfo.
	/// </summary>
	[DataContract(Namespace = "")]
	[DebuggerDisplay("ImportManagerInfo[Path='{Path}' / UserName='{UserName}'")]
	public class ImportManagerInfo {
		#region Propriétés
		/// <summary>
		/// Gets the path.
		/// </summary>
		/// <value>The path.</value>
		[DataMember]
		public string Path { get; set; }

		/// <summary>
		/// Obtient ou défini le nom de l'utilisateur.
		/// </summary>
		/// <value>The name of the user.</value>
		[DataMember]
		public string UserName { get; set; }

		/// <summary>
		/// Gets the files.
		/// </summary>
		/// <value>The files.</value>
		[DataMember]
		public string[] Files { get; set; }

		#endregion
	}
}
