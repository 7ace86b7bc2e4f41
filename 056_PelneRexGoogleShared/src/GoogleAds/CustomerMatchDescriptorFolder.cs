/*
 * Keeps Customer Match descriptors as files in one folder and tracks their state by extension.
 * Pending files end in .json, and staging renames them to end in .jsonrpi. Unstage renames a
 * staged file back and Delete removes it. Members are counted by reading and parsing a file.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PelneRex.Google.Shared.GoogleAds
{
    public sealed class CustomerMatchDescriptorFolder : ICustomerMatchDescriptorQueue
    {
        private const string PendingPattern = "*.json";
        private const string StagedPattern = "*.jsonrpi";
        private const string StagedSuffix = "rpi";

        private readonly string _folder;
        private readonly CustomerMatchType _customerMatchType;

        public CustomerMatchDescriptorFolder(string folder, CustomerMatchType customerMatchType)
        {
            _folder = folder;
            _customerMatchType = customerMatchType;
        }

        public IReadOnlyList<string> Pending(int maximum)
        {
            // The suffix check keeps only names ending in .json, compared case-insensitively,
            // before the maximum is applied.
            return Directory.EnumerateFiles(_folder, PendingPattern).Where(file => file.EndsWith(".json", StringComparison.OrdinalIgnoreCase)).Take(maximum).ToArray();
        }

        public IReadOnlyList<string> Staged()
        {
            return Directory.EnumerateFiles(_folder, StagedPattern).ToArray();
        }

        public void MarkStaged(string descriptor)
        {
            try
            {
                // Appending the suffix turns a.json into a.jsonrpi, which matches the staged
                // pattern and drops out of Pending. A failed move is logged and rethrown as a
                // domain exception carrying the path, which the calling attempt records as a
                // rejection.
                File.Move(descriptor, descriptor + StagedSuffix);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw FacebookPelneRexException.FailedToDeleteFile(descriptor);
            }
        }

        public void Unstage(string descriptor)
        {
            // Strips the suffix again. Because overwrite is set, a pending file with the same name
            // is replaced.
            File.Move(descriptor, descriptor[..^StagedSuffix.Length], overwrite: true);
        }

        public void Delete(string descriptor)
        {
            File.Delete(descriptor);
        }

        public int CountMembers(string descriptor)
        {
            try
            {
                // A missing file counts as zero, and a read or parse failure is logged and also
                // counts as zero. Unsent totals can therefore come out low, but this method does
                // not throw.
                return File.Exists(descriptor) ? CustomerMatchDescriptor.CountMembers(File.ReadAllText(descriptor), _customerMatchType) : 0;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                return 0;
            }
        }
    }
}
