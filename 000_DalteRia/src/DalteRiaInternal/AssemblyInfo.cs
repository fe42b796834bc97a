using System.Runtime.CompilerServices;

// The engine's tests check the SQL translation rules directly.
[assembly: InternalsVisibleTo("DalteRia.Tests")]
