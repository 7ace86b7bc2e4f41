/*
 * A cell style with a settable numeric StyleID and a read-only Key.
 */
namespace PelneRex.Resonance.Shared.ExcelReporting
{
    public interface IExcelCellStyle
    {
        int StyleID { get; set; }
        string Key { get; }
    }
}
