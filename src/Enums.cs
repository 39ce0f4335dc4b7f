namespace BRARORIA.EHR.Library.Enums
{
    /// <summary>Holds the namespace that V_wkProjectWorkResult.cs imports; the library has no enums of its own here.</summary>
    internal class NamespaceMarker { }
}
