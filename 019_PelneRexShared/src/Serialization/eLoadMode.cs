/*
 * Three load modes; Dynamic is zero, so it is the default value.
 */
namespace PelneRex.Shared.Serialization;

public enum eLoadMode
{
    Dynamic = 0,
    Static,
    NotPersisted,
}
