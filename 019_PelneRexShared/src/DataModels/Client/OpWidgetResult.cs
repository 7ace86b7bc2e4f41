/*
 * Holds one stored widget result: its key, widget type, result and info text, creation and expiry
 * times, and a nullable IsExecutingDate.
 */
namespace PelneRex.Shared.DataModels.Client
{
    public class OpWidgetResult
    {

        public string ResultKey { get; set; }

        public string WidgetType { get; set; }

        public string Results { get; set; }

        public string WidgetInfo { get; set; }

        public System.DateTime CreatedDate { get; set; }

        public System.DateTime ExpiryDate { get; set; }

        public System.Nullable<System.DateTime> IsExecutingDate { get; set; }
    }
}
