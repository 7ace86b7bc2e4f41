/*
 * Fetches every page of a file catalog search while reporting progress through a BackgroundWorker,
 * and writes lists of items to a tab-delimited text file the user picks. GetAllResults requests
 * page 1, stops on cancellation or on more than 100 pages, and hands multi-page searches to
 * RetrieveAdditionalPages, which advances the same request object's CurrentPage. ExportFiles shows
 * the wait cursor, gets a path from ShowSaveFileDialog, then CreateExportFile writes a header and
 * one row per item based on the list's element type. GenerateFileName builds the suggested file
 * name from a base name, a type, optional search text and today's date.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using Globalization = PelneRex.Client.Globalization;

namespace PelneRex.Resonance.ClientFramework.Helpers;

public class FileStorageItemHelper
{
    public static List<FileStorageItem> GetAllResults(FileCatalogSearchRequest searchCriteria, BackgroundWorker backgroundWorker)
    {
        // The request object is reused and advanced in place by RetrieveAdditionalPages, so paging
        // must restart at 1 here or earlier pages would be skipped.
        searchCriteria.CurrentPage = 1;

        var firstPage = StorageItemService.SearchFilesOnCatalog(searchCriteria);

        var pageCount = firstPage.NumberOfPages;

        // This is the first page's share of progress: with 4 pages, (int)(1.0 / 4 * 100) gives 25,
        // and with one page it is already 100.
        var searchProgressPercentage = (int)((double)1 / pageCount * 100);

        backgroundWorker.ReportProgress(searchProgressPercentage);

        // Cancellation returns null rather than a partial list, so callers must check for null.
        if (backgroundWorker.CancellationPending)
        {
            return null;
        }

        // The page limit is checked only after the first page has been fetched and its progress
        // reported.
        if (pageCount > 100)
        {
            throw PageUserException.Over100PagesOfResultsWereFoundThatMatchYourCurrentFiltersearchCriteria();
        }

        if (pageCount > 1)
        {
            var results = RetrieveAdditionalPages(firstPage, searchCriteria, backgroundWorker);

            backgroundWorker.ReportProgress(100);

            return results;
        }
        else
        {
            // With a single page no further request is made, and no separate final progress report
            // is needed.
            return firstPage.Results.ToList();
        }
    }

    public static void ExportFiles<T>(List<T> fileList, string exportFileName, FileStorageItemHelperMode mode)
    {
        try
        {
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

            // An empty list throws inside the try block, so the catch below rewraps it as "Failed
            // to export file list", with the original as the inner exception.
            if (fileList.Count > 0)
            {
                var result = ShowSaveFileDialog(exportFileName, mode, out var fullFilePath);

                // If the user cancels the dialog, nothing is written and the status bar is left
                // unchanged.
                if (result == DialogResult.OK)
                {
                    CreateExportFile(fileList, fullFilePath);

                    if (mode == FileStorageItemHelperMode.Attributes)
                    {
                        UIHelper.SetStatusBarText(Globalization.Shared.AttributeListExportFileSaved);
                    }
                    else if (mode == FileStorageItemHelperMode.Usage)
                    {
                        UIHelper.SetStatusBarText(Globalization.Shared.UsageListExportFileSaved);
                    }
                    else
                    {
                        UIHelper.SetStatusBarText(Globalization.Shared.ExportFileSaved);
                    }
                }
            }
            else
            {
                throw new UserException("There are no files to export");
            }
        }
        catch (Exception ex)
        {
            throw new UserException("Failed to export file list", ex);
        }
        finally
        {
            // The cursor is restored whether the export succeeded, was cancelled or threw.
            Mouse.OverrideCursor = null;
        }
    }

    public static string GenerateFileName(string fileName, string fileType)
    {
        return GenerateFileName(fileName, fileType, string.Empty);
    }

    public static string GenerateFileName(string fileName, string fileType, string searchText)
    {
        if (!string.IsNullOrEmpty(searchText))
        {
            // The format indexes reorder the arguments: "Report", "Files" and "sales" give "Report
            // Files sales", then today's date as yyyy-MM-dd and ".txt".
            return FileIOHelper.CleanseFileName(string.Format("{0} {2} {3} {1:yyyy-MM-dd}.txt", fileName, DateTime.Today, fileType, searchText));
        }

        return FileIOHelper.CleanseFileName(string.Format("{0} {2} {1:yyyy-MM-dd}.txt", fileName, DateTime.Today, fileType));
    }

    #region private

    private static List<FileStorageItem> RetrieveAdditionalPages(SearchResults firstPageSearchResults, FileCatalogSearchRequest searchCriteria, BackgroundWorker backgroundWorker)
    {
        bool lastPageRetrieved = false;
        List<FileStorageItem> results = firstPageSearchResults.Results.ToList();
        var pageCount = firstPageSearchResults.NumberOfPages;

        while (!lastPageRetrieved)
        {
            if (backgroundWorker.CancellationPending)
            {
                return null;
            }

            // The counter is incremented before the fetch because GetAllResults already retrieved
            // page 1, so pages are appended in order starting at 2.
            searchCriteria.CurrentPage++;

            var nextPageResults = StorageItemService.SearchFilesOnCatalog(searchCriteria);

            results.AddRange(nextPageResults.Results);

            // For example, page 3 of 4 reports (int)(3.0 / 4 * 100), which is 75.
            var searchProgressPercentage = (int)((double)searchCriteria.CurrentPage / pageCount * 100);

            backgroundWorker.ReportProgress(searchProgressPercentage);

            // The loop ends based on the page number the service returns, not on the local
            // counter.
            lastPageRetrieved = nextPageResults.CurrentPage >= pageCount;
        }

        return results;
    }

    private static DialogResult ShowSaveFileDialog(string fileName, FileStorageItemHelperMode mode, out string fullFilePath)
    {
        // Modes other than Attributes and Usage leave the title empty, so the dialog uses its
        // default caption.
        var saveFileTitle = string.Empty;

        if (mode == FileStorageItemHelperMode.Attributes)
        {
            saveFileTitle = Globalization.Shared.SaveAttributeDetails;
        }
        else if (mode == FileStorageItemHelperMode.Usage)
        {
            saveFileTitle = Globalization.Shared.SaveUsageDetails;
        }

        // With AddExtension set to false, the typed name is used as is; GenerateFileName already
        // supplies the .txt suffix.
        var dialogbox = new SaveFileDialog
        {
            Filter = Globalization.Shared.TabDelimitedFiles + "|*.txt|" + Globalization.Shared.AllFiles + "|*.*",
            FilterIndex = 1,
            Title = saveFileTitle,
            FileName = fileName,
            AddExtension = false
        };

        var result = dialogbox.ShowDialog();

        // FileName is read even when the dialog is cancelled; ExportFiles uses it only when the
        // result is OK.
        fullFilePath = dialogbox.FileName;
        return result;
    }

    private static void CreateExportFile<T>(List<T> fileList, string fullFilePath)
    {
        StreamWriter file = File.CreateText(fullFilePath);
        // The row layout is chosen by matching the whole list's runtime type, so a list of any
        // other type produces an empty file.
        if (fileList is List<CatalogSearchFileItem> attributeSearchResults)
        {
            file.WriteLine($"Name\tSchema\tTable Name\tColumn Name\tFull Path\tDate Created\tDate Modified\tLast Used\tUsage Count");

            foreach (var item in attributeSearchResults)
            {
                // Dates use the current culture's short date format, while LastUsedUTC is written
                // with its default formatting.
                file.WriteLine($"{item.Name}\t{item.Schema}\t{item.TableName}\t{item.ColumnName}\t{item.FullPath}\t{item.DateCreated.ToShortDateString()}\t{item.DateModified.ToShortDateString()}\t{item.LastUsedUTC}\t{item.InUseCount}");
            }
        }
        else if (fileList is List<FileStorageItem> fileSearchResults)
        {
            file.WriteLine($"ID\tVCID\tName\tType\tSubtype\tCreated By\tCreated\tModified By\tModified");

            foreach (var item in fileSearchResults)
            {
                file.WriteLine($"{item.ID}\t{item.VersionControlID}\t{item.Name}\t{item.TypeName}\t{item.SubTypeName}\t{item.CreatedBy}\t{item.DateCreated.ToShortDateString()}\t{item.ModifiedBy}\t{item.DateModified.ToShortDateString()}");
            }
        }

        // Close flushes the buffered rows to disk and releases the file handle.
        file.Close();
    }

    #endregion
}
