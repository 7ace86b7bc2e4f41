/*
 * Holds one exported entity: its type subfolder, file name stem and JSON text.
 */
namespace PelneRex.Resonance.Process.Helpers
{
    public class ExportDetail
    {
        public string EntityFolder { get; set; } = null!;

        public string Name { get; set; } = null!;

        public string Data { get; set; } = null!;
    }
}
