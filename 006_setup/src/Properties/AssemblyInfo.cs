using System.Reflection;
using System.Runtime.CompilerServices;

// The setup derives its registry key (08.00.006), DLL suffixes (V8, V80) and package ids from
// this version; the product and copyright texts keep the program's own fallbacks.
[assembly: AssemblyVersion("8.0.6.0")]

// The GUI (SetupUI) uses the console's classes, DalteRia.Version among them.
[assembly: InternalsVisibleTo("SetupUI")]
