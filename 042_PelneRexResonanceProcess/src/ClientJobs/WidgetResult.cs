/*
 * Serializable outcome of one widget in a dashboard execution, holding its results, widget info,
 * status and error message. Each setter ignores an equal value and otherwise raises a change
 * notification named after the property.
 */
using PelneRex.Resonance.Analyze;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class WidgetResult : SerializorBase
    {
        private IClientJobResults _widgetResults;
        private IWidgetInfo _widgetInfo;
        /// <summary>
        /// New entries start as Executing, so a result with no status set still reads as
        /// unfinished; the dashboard job sets Completed or Failed once the widget ends.
        /// </summary>
        private ClientJobStatus _status = ClientJobStatus.Executing;
        private string _errorMessage;

        /// <summary>
        /// Short keys such as wdgR name the properties in serialized form, so renaming one changes
        /// the serialized shape.
        /// </summary>
        [SerializorProperty("wdgR")]
        public IClientJobResults Results
        {
            get
            {
                return _widgetResults;
            }
            set
            {
                if (_widgetResults == value)
                {
                    return;
                }
                _widgetResults = value;
                RaisePropertyChanged("Results");
            }
        }

        [SerializorProperty("wInfo")]
        public IWidgetInfo WidgetInfo
        {
            get
            {
                return _widgetInfo;
            }
            set
            {
                if (_widgetInfo == value)
                {
                    return;
                }
                _widgetInfo = value;
                RaisePropertyChanged("WidgetInfo");
            }
        }

        [SerializorProperty("st")]
        public ClientJobStatus Status
        {
            get
            {
                return _status;
            }
            set
            {
                if (_status == value)
                {
                    return;
                }
                _status = value;
                RaisePropertyChanged("Status");
            }
        }

        /// <summary>
        /// In the dashboard job this is set only alongside a Failed status, taken either from the
        /// widget's exception or from the job's timeout or unexpected-status message.
        /// </summary>
        [SerializorProperty("eMsg")]
        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            set
            {
                if (_errorMessage == value)
                {
                    return;
                }
                _errorMessage = value;
                RaisePropertyChanged("ErrorMessage");
            }
        }
    }
}
