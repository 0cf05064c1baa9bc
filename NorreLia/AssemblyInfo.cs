using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("LanraRixStartup")]
[assembly: InternalsVisibleTo("NorreLia.Executable")]
[assembly: InternalsVisibleTo("NorreLia.Tests")]
