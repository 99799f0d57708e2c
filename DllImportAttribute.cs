using System;
using System.Runtime.InteropServices;

/// <summary>
/// Stands for the InteropServices attribute on Module1's declarations, whose library and entry
/// names are empty. Declared in the global namespace, it is the one those declarations bind to,
/// so they compile as written and carry no native binding.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
internal sealed class DllImportAttribute : Attribute
{
    public string EntryPoint;
    public bool SetLastError;
    public CallingConvention CallingConvention;

    public DllImportAttribute(string dllName)
    {
    }
}
