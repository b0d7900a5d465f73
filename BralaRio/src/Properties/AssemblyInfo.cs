using System.Runtime.CompilerServices;

// The tests reach the program's internal classes.
[assembly: InternalsVisibleTo("Tests")]

// The program's version, which the update check sends and compares with the latest release.
[assembly: System.Reflection.AssemblyVersion("1.0.0.0")]
