/*
 * Describes where a web publish job put its output, with short serialization keys on each property
 * and change notification from each setter. GetPath turns this into text. It returns a single
 * location-plus-file path with a separator chosen by publish method, or else one URL per line.
 * Paging is not supported, so GetResultsForPage hands back the same object.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public class PublishRequestResult : SerializorBase, IClientJobResults
    {
        private WebPublishMethod _locationType;
        private String _publishedLocation;
        private String _publishedFileName;
        private List<String> _urLs;

        public PublishRequestResult()
            : base()
        {
            // Starting with an empty list lets GetPath call Any() without a null check, as long as
            // URLs is never later set to null.
            this.URLs = new List<String>();
        }

        [SerializorProperty("lT")]
        public WebPublishMethod LocationType
        {
            get
            {
                return _locationType;
            }
            set
            {
                if (_locationType != value)
                {
                    _locationType = value;
                    RaisePropertyChanged(nameof(LocationType));
                }
            }
        }

        [SerializorProperty("pL")]
        public string PublishedLocation
        {
            get
            {
                return _publishedLocation;
            }
            set
            {
                if (_publishedLocation != value)
                {
                    _publishedLocation = value;
                    RaisePropertyChanged(nameof(PublishedLocation));
                }
            }
        }

        [SerializorProperty("pFN")]
        public string PublishedFileName
        {
            get
            {
                return _publishedFileName;
            }
            set
            {
                if (_publishedFileName != value)
                {
                    _publishedFileName = value;
                    RaisePropertyChanged(nameof(PublishedFileName));
                }
            }
        }

        /// <summary>
        /// The setter compares references, so adding to or removing from the existing list raises
        /// no change notification.
        /// </summary>
        [SerializorProperty("url")]
        public List<String> URLs
        {
            get
            {
                return _urLs;
            }
            set
            {
                if (_urLs != value)
                {
                    _urLs = value;
                    RaisePropertyChanged(nameof(URLs));
                }
            }
        }

        public string GetPath()
        {
            StringBuilder responseBuilder = new StringBuilder(128);
            //if one output file was required
            if (!String.IsNullOrEmpty(this._publishedFileName) || !this.URLs.Any())
            {
                responseBuilder.Append(this._publishedLocation);

                switch (this._locationType)
                {
                    case WebPublishMethod.Cache:
                    case WebPublishMethod.FTP:
                        // Cache and FTP locations use '/'. A null location still gets a separator,
                        // so the result starts with "/" and then the file name.
                        if (this._publishedLocation == null || !this._publishedLocation.EndsWith('/'))
                        {
                            responseBuilder.Append("/");
                        }
                        break;
                    case WebPublishMethod.File:
                    case WebPublishMethod.NetworkCopy:
                    // File, NetworkCopy and any other value use a backslash.
                    default:
                        if (this._publishedLocation == null || !this._publishedLocation.EndsWith("\\"))
                        {
                            responseBuilder.Append("\\");
                        }
                        break;
                }
                // Worked example: FTP "out/data" with "a.csv" gives "out/data/a.csv". File
                // "C:\out\" with "a.csv" gives "C:\out\a.csv". A null file name (reachable when
                // URLs is empty) leaves just the location and separator.
                responseBuilder.Append(this._publishedFileName);
            }
            //if multiple output files was required
            else
            {
                // AppendLine puts a newline after every URL, including the last one, so the result
                // ends with a newline.
                foreach (String lineValue in URLs)
                {
                    responseBuilder.AppendLine(lineValue);
                }
            }

            return responseBuilder.ToString();
        }

        /// <summary>
        /// Both arguments are ignored; with IsPagingSupported false, every page is this same full
        /// result.
        /// </summary>
        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
           return this;
        }

        public bool IsPagingSupported { get { return false; } }
    }
}
