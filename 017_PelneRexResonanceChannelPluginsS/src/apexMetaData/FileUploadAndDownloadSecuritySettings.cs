using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
public class FileUploadAndDownloadSecuritySettings : Metadata
{

    private FileTypeDispositionAssignmentBean[] dispositionsField;

    private bool noHtmlUploadAsAttachmentField;

    [System.Xml.Serialization.XmlElementAttribute("dispositions", Order = 0)]
    public FileTypeDispositionAssignmentBean[] dispositions
    {
        get
        {
            return this.dispositionsField;
        }
        set
        {
            this.dispositionsField = value;
            this.RaisePropertyChanged("dispositions");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
    public bool noHtmlUploadAsAttachment
    {
        get
        {
            return this.noHtmlUploadAsAttachmentField;
        }
        set
        {
            this.noHtmlUploadAsAttachmentField = value;
            this.RaisePropertyChanged("noHtmlUploadAsAttachment");
        }
    }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
public class FileTypeDispositionAssignmentBean : object, System.ComponentModel.INotifyPropertyChanged
{

    private FileDownloadBehavior behaviorField;

    private FileType fileTypeField;

    private bool securityRiskFileTypeField;

    [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
    public FileDownloadBehavior behavior
    {
        get
        {
            return this.behaviorField;
        }
        set
        {
            this.behaviorField = value;
            this.RaisePropertyChanged("behavior");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
    public FileType fileType
    {
        get
        {
            return this.fileTypeField;
        }
        set
        {
            this.fileTypeField = value;
            this.RaisePropertyChanged("fileType");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
    public bool securityRiskFileType
    {
        get
        {
            return this.securityRiskFileTypeField;
        }
        set
        {
            this.securityRiskFileTypeField = value;
            this.RaisePropertyChanged("securityRiskFileType");
        }
    }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanged(string propertyName)
    {
        System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
        if ((propertyChanged != null))
        {
            propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
