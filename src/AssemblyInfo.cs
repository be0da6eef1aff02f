using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("FTDTUtil_T")]
