using System.Reflection;

// The program's version: restore compares a backup's product version with it (SY180.SYSVersion).
// It agrees with the SYSVersion that the database script seeds.
[assembly: AssemblyVersion("4.0.1")]
