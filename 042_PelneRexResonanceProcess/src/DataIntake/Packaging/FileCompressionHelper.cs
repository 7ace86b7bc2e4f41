/*
 * Extracts an archive by running an external archiver executable, waits for it with a timeout, and
 * then works out which single extracted file to return. When a password is given, EscapeArgument
 * escapes it for the command line. The archiver's exit code and the files it leaves next to the
 * archive decide whether a path is returned or an exception is thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Process.DataIntake.Packaging
{
    public class FileCompressionHelper
    {
        public static string DecompressFile(string fullPath, string zipPath, string password, int timeOut)
        {

            System.Diagnostics.Process windowsScriptHostProcess = new System.Diagnostics.Process();
            FileInfo fileToDecompress = new FileInfo(fullPath);
            var arguments = string.Empty;

            // Create arguments
            if (password != null)
            {
                // A non-null password, even an empty one, adds the -p switch. EscapeArgument stops
                // quotes and backslashes inside the password from ending the quoted value early.
                arguments = String.Format("-y -p\"{0}\" e \"{1}\"", EscapeArgument(password), fileToDecompress.FullName);
            }
            else
            {
                arguments = String.Format("-y e \"{0}\"", fileToDecompress.FullName);
            }

            windowsScriptHostProcess.StartInfo.FileName = zipPath;
            windowsScriptHostProcess.StartInfo.UseShellExecute = false;
            windowsScriptHostProcess.StartInfo.RedirectStandardOutput = true;
            windowsScriptHostProcess.StartInfo.CreateNoWindow = true;
            windowsScriptHostProcess.StartInfo.Arguments = arguments;
            // The archiver runs in the archive's own folder, and the code scans that same folder
            // afterwards for the extracted output.
            windowsScriptHostProcess.StartInfo.WorkingDirectory = fileToDecompress.Directory.FullName;
            windowsScriptHostProcess.StartInfo.ErrorDialog = false;
            windowsScriptHostProcess.Start();
            // Standard output is read in the background while waiting, so a full output pipe cannot
            // block the archiver.
            windowsScriptHostProcess.StandardOutput.ReadToEndAsync();
            // timeOut is in milliseconds, and -1 waits without a limit. After the wait, HasExited
            // is what separates a finished run from one that ran out of time.
            windowsScriptHostProcess.WaitForExit(timeOut);

            if (windowsScriptHostProcess.HasExited == false)
            {
                windowsScriptHostProcess.Kill();
                throw DataIntakeException.DecompressionHasTimedOut();
            }

            // Every file in the archive's folder whose extension differs from the archive's counts
            // as extracted, and the comparison is case-sensitive. Other files already in that
            // folder are therefore counted too.
            var fileList = new List<string>();
            DirectoryInfo carDir = new DirectoryInfo(fileToDecompress.Directory.FullName);
            foreach (FileInfo file in carDir.GetFiles())
            {
                if (file.Extension != fileToDecompress.Extension)
                {
                    fileList.Add(file.Name);
                }
            }

            switch (windowsScriptHostProcess.ExitCode)
            {
                case 0:
                    // Only accept extracting when 1 file is present in zip.
                    if (fileList.Count > 1)
                    {
                        throw DataIntakeUserException.CannotAnalyzeACompressedFileContainingMoreThanOneFile();
                    }
                    else if (fileList.Count == 0)
                    {
                        // If the exit code is 0 and nothing was found, the archive path itself is
                        // returned.
                        return fullPath;
                    }
                    return Path.Combine(windowsScriptHostProcess.StartInfo.WorkingDirectory, fileList[0]);
                case 2:
                    throw DataIntakeException.FatalErrorOccurredDuringDecompressionIfPasswordProtectedCheckPasswordIsCorrect();
                default:
                    throw DataIntakeException.UnexpectedErrorHitDuringDecompression();
            }

        }

        /// <summary>
        /// Uses the usual Windows argument quoting: backslashes before a quote are doubled and the
        /// quote gets its own backslash, so a"b becomes a\"b. Trailing backslashes are doubled so
        /// they cannot escape the closing quote the caller adds, so ab\ becomes ab\\.
        /// </summary>
        private static string EscapeArgument(string value)
        {
            string escaped = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
            return Regex.Replace(escaped, @"(\\+)$", @"$1$1");
        }
    }
}
