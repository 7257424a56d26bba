using System.Reflection;

// The program's version: the login and the main window compare it with the database's SYSVersion
// (SY180.SYSVersion); it agrees with the SYSVersion that the database script seeds.
[assembly: AssemblyVersion("4.0.1")]
