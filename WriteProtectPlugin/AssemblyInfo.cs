using System.Reflection;
using System.Resources;
using Microsoft.Win32;


[assembly: AssemblyVersion("1.44.0.0")]
