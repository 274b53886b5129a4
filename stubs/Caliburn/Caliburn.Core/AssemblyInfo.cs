// Stand-in for Caliburn 1.x (Caliburn.Core), written from the project's callers.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Caliburn.PresentationFramework")]
[assembly: InternalsVisibleTo("Caliburn.ModelFramework")]
