namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    /// <summary>
    /// A folder of the account's send definition folder tree, chosen on the channel as the folder
    /// the email send definitions are saved to; it has the shape of a data extension folder (its
    /// FolderId is the category the send definition is created in).
    /// </summary>
    public class SendDefinitionDataFolder : DataExtensionDataFolder
    {
    }
}
