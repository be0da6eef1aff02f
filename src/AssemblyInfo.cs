using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("FTDTUtil_T")]

// The runtime log is configured by the log4net section of the program's .config file.
[assembly: log4net.Config.XmlConfigurator]
