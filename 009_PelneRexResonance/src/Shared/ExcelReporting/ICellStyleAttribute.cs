/*
 * Applies one style setting to a range, which is passed untyped as object.
 */
namespace PelneRex.Resonance.Shared.ExcelReporting
{
    public interface ICellStyleAttribute
    {
        void Format( object range );
    }
}
