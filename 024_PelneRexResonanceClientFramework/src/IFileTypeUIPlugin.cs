using System.Collections.Generic;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// A plugin that describes file types to the client (names, icons, navigation options); ClientPlugins
    /// loads every plugin of this kind and registers its file types.
    /// </summary>
    public interface IFileTypeUIPlugin
    {
        List<FileTypeUIInfo> FileTypeUIInfoList { get; }
    }
}
