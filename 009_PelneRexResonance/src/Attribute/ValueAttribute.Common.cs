/*
 * Serializable load states of an attribute's value list, including not in catalog.
 */
namespace PelneRex.Resonance.Attribute
{
    using System;

    [Serializable()]
    public enum eValueListLoadState
    {
        NotLoaded,

        Loading,

        Loaded,

        NotInCatalog,
    }
}
