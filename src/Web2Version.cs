using System.Reflection;
using System.Runtime.InteropServices;

[assembly: ComVisible (false)]
[assembly: AssemblyCompany (Web2Version.SwCompany)]
[assembly: AssemblyCopyright (Web2Version.SWCopyright)]
[assembly: AssemblyProduct (Web2Version.ProdName)]
[assembly: AssemblyVersion (Web2Version.ProdAppVersion)]
[assembly: AssemblyFileVersion (Web2Version.ProdFileVersion)]
[assembly: AssemblyInformationalVersion (Web2Version.ProdFileVersion)]

internal class Web2Version
{
    public const string ProdAppVersion = "34.0.0";
    public const string ProdFileVersion = "34.0.0.5069";

    // Copyright
    public const string SWCopyright =
        "Copyright © 1995-2025 Tellenix Systemes.";

    public const string SwCompany = "Tellenix Systèmes SolidWorks Corporation";
    public const string ProdName = "SOLIDWORKS PDM";

    /// <summary>
    /// The private constructor keeps this constants-only class from being instantiated elsewhere.
    /// </summary>
    private Web2Version()
    {
    }
}
