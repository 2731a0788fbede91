using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Console.Tests")]
