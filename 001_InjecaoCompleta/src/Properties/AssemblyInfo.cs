using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("InjecaoCompleta.Tests")]
