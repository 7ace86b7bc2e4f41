/*
 * Holds one page of segment import jobs, with NextPageToken carrying the token used to request the
 * next page.
 */
using PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;

namespace PelneRex.Amazon.Shared.Pinpoint.Import
{
    public class SegmentImportJobDetails
    {
        public IEnumerable<ImportJobResult> Jobs { get; set; }

        public string NextPageToken { get; set; }
    }
}
