using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Shohi31.Tests")]
