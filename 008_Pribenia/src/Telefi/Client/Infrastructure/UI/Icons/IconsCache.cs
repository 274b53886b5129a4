namespace Pribenia.Telefi.Client.Infrastructure.UI.Icons
{
	#region Références
	using global::Common.Logging;
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Reflection;
	using System.Windows.Media;
	using System.Windows.Media.Imaging;
	#endregion

	/// <summary>
	/// Cette classe permet de stocker les icones des exécutables.
	/// </summary>
	public static class IconsCache
	{
		#region Attributs
		/// <summary>
		/// Liste privée contenant les icones par exécutable.
		/// </summary>
		private static readonly Dictionary<String, FilePathIcon> IconPerExecutablePath = new Dictionary<string, FilePathIcon>();

		/// <summary>
		/// Le log applicatif.
		/// </summary>
		private static readonly ILog Logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
		#endregion

		/// <summary>
		/// Cette méthode permet de récupérer l'icone depuis un exécutable.
		/// </summary>
		/// <param name="filePath">Le chemin du fichier dont on récupère l'icone.</param>
		/// <param name="filePathIcon">L'icone en cache de l'exécutable.</param>
		/// <returns>Vrai si on a récupéré en sortie une icone.</returns>
		public static bool TryLoadIconFromExecutable(string filePath, out FilePathIcon filePathIcon)
		{
			filePathIcon = null;
			// An empty or missing path returns false and adds nothing to the cache, so only
			// existing files ever get an entry.
			if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
				return false;

			// The cache key is the path string exactly as passed, so two spellings of the same
			// file get separate entries.
			if (!IconPerExecutablePath.TryGetValue(filePath, out filePathIcon))
			{
				Icon icon;
				try
				{
					icon = Icon.ExtractAssociatedIcon(filePath);
				}
				catch (Exception e)
				{
					Logger.Warn(m => m("Error when icon loading from file path '{0}'", filePath ?? "<null>"), e);
					icon = null;
				}
				// The entry is stored even when extraction failed, so a file without a usable icon
				// is tried once and later calls return false straight from the cache.
				IconPerExecutablePath[filePath] = filePathIcon = new FilePathIcon(filePath, icon);
			}
			return filePathIcon != null && filePathIcon.HaveIcon;
		}

		/// <summary>
		/// Cette classe de correspondance entre l'icone et le chemin de l'exécutable lancé.
		/// </summary>
		public class FilePathIcon
		{
			/// <summary>
			/// Constructeur pour la gestion d'une icone en cache.
			/// </summary>
			/// <param name="filePath">Le chemin de l'exécutable.</param>
			/// <param name="icon">L'icone associé à une exécution.</param>
			public FilePathIcon(string filePath, Icon icon)
			{
				FilePath = filePath;
				Icon = icon;

				// Icon is only assigned here, so HaveIcon stays consistent with it for the
				// object's lifetime.
				HaveIcon = Icon != null;
			}

			/// <summary>
			/// Cette méthode converti l'icon en une image.
			/// </summary>
			/// <returns>L'image associé à l'icone.</returns>
			public ImageSource BuildImageSource()
			{
				if (!HaveIcon)
					return null;

				// A new ImageSource is encoded on every call. On failure the error is logged and
				// null is returned, the same result as having no icon.
				try
				{
					using (var iconBitmap = Icon.ToBitmap())
					{
						var memoryStream = new MemoryStream();
						iconBitmap.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
						memoryStream.Position = 0;

						return BitmapFrame.Create(memoryStream);
					}
				}
				catch (Exception e)
				{
					Logger.Warn(m => m("Error when icon conversion to ImageSource from file path '{0}'", FilePath ?? "<null>"), e);
					return null;
				}
			}

			/// <summary>
			/// Cette propriété permet de récupérer le chemin de l'exécutable.
			/// </summary>
			public string FilePath
			{
				get;
				private set;
			}

			/// <summary>
			/// Cette propriété permet de récupérer si on a une icone pour un exécutable.
			/// </summary>
			public bool HaveIcon
			{
				get;
				private set;
			}

			/// <summary>
			/// Cette propriété permet de récupérer l'icone.
			/// </summary>
			public Icon Icon
			{
				get;
				private set;
			}
		}
	}
}
