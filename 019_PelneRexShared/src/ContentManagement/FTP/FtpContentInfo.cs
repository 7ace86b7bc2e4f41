/*
 * Immutable description of one FTP directory entry: its name, whether it is a directory, and its
 * creation time.
 */
using System;

namespace PelneRex.Shared.ContentManagement.FTP;

public sealed class FtpContentInfo
{
    public FtpContentInfo(string name, bool isDirectory, DateTime createdDateTime)
    {
        Name = name;
        IsDirectory = isDirectory;
        CreatedDateTime = createdDateTime;
    }

    public string Name { get; }

    public bool IsDirectory { get; }

    public DateTime? CreatedDateTime { get; }
}
