using System.Reflection;

// The program's name and version, as Help > About shows them
[assembly: AssemblyTitle("Order Monkey")]
[assembly: AssemblyProduct("Order Monkey")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
