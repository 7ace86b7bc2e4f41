/*
 * Settings object for the file approval widget: the constructor sets the localized default title
 * and turns on edit mode with the name header hidden, and ApplyConfiguration copies shared display
 * settings from another instance.
 */
using PelneRex.Client.Globalization;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Personalization;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    using Client = global::PelneRex.Client;
    /// <summary>
    /// A widget that provides a file approval list.
    /// </summary>
    public class FileApprovalWidget : Widget
    {
        public FileApprovalWidget() : base()
        {
            DefaultTitle = Client.Globalization.Shared.FileApproval;
            IsEditModeSupported = true;
            IsNameHeaderVisible = false;
        }

        public override string SubTypeName
        {
            get
            {
                return "File Approval";
            }
        }

        /// <summary>
        /// The default title depends on no setting, so it is always the localized file approval
        /// text.
        /// </summary>
        protected override string GetCurrentDefaultTitle()
        {
            return Client.Globalization.Shared.FileApproval;
        }

        public override void ApplyConfiguration(IWidget widget)
        {
            // Any widget that is not a FileApprovalWidget is ignored; otherwise title,
            // default-title flag, size and title visibility are copied.
            if (widget is FileApprovalWidget)
            {
                var target = (FileApprovalWidget)widget;
                Title = target.Title;
                UseDefaultTitle = target.UseDefaultTitle;
                WidgetSize = target.WidgetSize;
                IsTitleVisible = target.IsTitleVisible;
            }
        }
    }
}
