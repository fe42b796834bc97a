using System.Reflection;

// The framework's version: the studio's (8.0), which its About box and the wizard's templates read.
[assembly: AssemblyVersion("8.0.0.0")]
