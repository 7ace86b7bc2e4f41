/*
 * Holds a piece of plain text with a display format, finds the web links in it, builds it from
 * HTML content and reports its validation issues. EmbeddedLinks runs a regular expression over a
 * text preview of the content, copies the settings of matching personalized links onto the links
 * it finds, then adds links from embedded containers. SetContentFromHTML keeps only the
 * text-friendly embedded objects of the HTML and swaps their tags for GUID placeholders while the
 * HTML becomes text. It then puts back the tags with new keys. ValidationIssues adds checks for
 * empty text, localized variants and non-text embedded assets to the base issues.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PelneRex.Shared;
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.ContentManagement;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Process.Interactions.Web;
using System.ComponentModel.DataAnnotations;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public partial class TextContent : TextContentBase
    {
        /// <summary>
        /// Backing field for DisplayFormat. The constructor sets it to TextFormat.Text.
        /// </summary>
        private TextFormat _DisplayFormat;

        public TextContent()
            : base()
        {
            this._DisplayFormat = TextFormat.Text;
        }

        public override string SubTypeName
        {
            get
            {
                return "Text";
            }
        }

        /// <summary>
        /// Serialized under the key given in the attribute, so renaming that key changes the stored
        /// form.
        /// </summary>
        [SerializorProperty("tMd")]
        public TextFormat DisplayFormat
        {
            get
            {
                return this._DisplayFormat;
            }
            set
            {
                // Returns early when the value has not changed, so PropertyChanged is raised only
                // for a real change.
                if (this._DisplayFormat == value)
                {
                    return;
                }
                this._DisplayFormat = value;
                this.RaisePropertyChanged("DisplayFormat");
            }
        }

        /// <summary>
        /// Builds the list again on every read, from a preview of the text plus the links of
        /// embedded containers. The result is sorted by address length.
        /// </summary>
        public override List<EmbeddedLink> EmbeddedLinks
        {
            get
            {
                List<PreviewParameter> pp = GetPreviewParameters();
                // The regex runs over the text preview built with the preview parameters and
                // format "d", not over the raw Content.
                List<EmbeddedLink> embeddedLinks = TextContent.GetEmbeddedLinks(this.GetTextPreview(pp, "d"));
                List<PersonalizedLink> lstPersonalizedLinks = GetEmbeddedObjects<PersonalizedLink>();
                foreach (EmbeddedLink link in embeddedLinks)
                {
                    PersonalizedLink pL = lstPersonalizedLinks.Where(pL => pL.GenerateText().GetTextPreview(pp, "d").StartsWith(link.OriginalAddress)).FirstOrDefault();
                    if (pL != null)
                    {
                        link.Address = pL.ResolvedAddress;
                        // OriginalAddress is replaced by the resolved address as well, so later
                        // matching on OriginalAddress uses the personalized link's address.
                        link.OriginalAddress = pL.ResolvedAddress;
                        link.MatchAddress = pL.MatchAddress;
                        link.URLAttributes = pL.URLAttributes.ToList();
                        link.TrackViaRealtime = pL.TrackViaRealtime;
                        link.IsGoal = pL.IsGoal;
                        if (pL.IsDynamicLink)
                        {
                            var webContent = pL.DynamicLink as IWebDynamicContent;
                            // Dynamic web content with outbound realtime turns on realtime
                            // tracking. It also makes the link's OriginalAddress the content's
                            // PublishID.
                            if (webContent != null && webContent.IsOutboundRealtimeActivated)
                            {
                                link.TrackViaRealtime = true;
                                link.OriginalAddress = webContent.PublishID.ToString();
                            }
                        }
                    }
                }
                // Links from embedded containers are added only when no link with the same
                // MatchAddress is already in the list, so the first occurrence is kept.
                foreach (var item in this.EmbeddedObjects.LinkedObjects)
                {
                    if (item.LinkedObject is IContentContainer)
                    {
                        foreach (var link in (item.LinkedObject as IContentContainer).EmbeddedLinks)
                        {
                            if (!embeddedLinks.Where(l => l.MatchAddress == link.MatchAddress).Any())
                            {
                                embeddedLinks.Add(link);
                            }
                        }
                    }
                    else if (item.LinkedObject is ExternalFileObject exF)
                    {
                        if (exF.FileReferences != null)
                        {
                            foreach (var fileRef in exF.FileReferences)
                            {
                                if (item.LinkedObject is IContentContainer contentContainer)
                                {
                                    foreach (var link in contentContainer.EmbeddedLinks)
                                    {
                                        if (!embeddedLinks.Where(l => l.MatchAddress == link.MatchAddress).Any())
                                        {
                                            embeddedLinks.Add(link);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return embeddedLinks.OrderBy(l => l.Address.Length).ToList();
            }
        }

        public override string GetUserPreview(TextPreviewParameters args)
        {
            try
            {
                return this.GetTextPreview(args);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Matches http or https addresses case-insensitively, with an optional "(" in front. The
        /// last character cannot be ?, !, :, comma, full stop or semicolon, so sentence punctuation
        /// after a link is not taken into it.
        /// </summary>
        [GeneratedRegex("\\(?\\bhttps?://[-A-Za-z0-9+&@#/%?=~_()|!:,.;]*[-A-Za-z0-9+&@#/%=~_()|]", RegexOptions.IgnoreCase)]
        private static partial Regex EmbeddedLinkRegex();

        public static List<EmbeddedLink> GetEmbeddedLinks(string content)
        {
            var list = new List<EmbeddedLink>();
            if (string.IsNullOrEmpty(content))
            {
                return list;
            }
            foreach (Match match in EmbeddedLinkRegex().Matches(content))
            {
                string value = match.Value;
                if (value != null && value.StartsWith("("))
                {
                    value = value.Substring(1);
                    if (value.EndsWith(")"))
                    {
                        value = value.Substring(0, value.Length - 1);
                    }
                }
                // An address already in the list with the same OriginalAddress is skipped, so each
                // exact match appears once.
                if (value != null && value.ToLower().StartsWith("http") && !list.Where(l => l.OriginalAddress == value).Any()) // match starting with http 
                {
                    list.Add(
                        new EmbeddedLink()
                        {
                            Address = value.TrimEnd('/'),
                            Alias = value.TrimEnd('/'),
                            OriginalAddress = value,
                            Text = value.TrimEnd('/')
                        });
                }
            }
            return list.OrderBy(l => l.Address.Length).ToList();
        }

        public override bool IsTextContent
        {
            get
            {
                return true;
            }
        }

        public override bool IsLinkAddress
        {
            get
            {
                try
                {
                    if (Uri.IsWellFormedUriString(this._Content, UriKind.Absolute))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public override bool IsOutboundRealtimeEnabled
        {
            get
            {
                // Outbound realtime is offered only when the text is itself a single link address.
                return IsLinkAddress;
            }
        }

        protected override bool SerializeContent
        {
            get
            {
                return true;
            }
        }

        public override string EmbeddedTag
        {
            get
            {
                return "Text";
            }
        }

        public void UpdateValidationIssues()
        {
            // Raises a change for ValidationIssues so anything bound to it reads the list again.
            this.RaisePropertyChanged(this, "ValidationIssues", false);
        }

        public void SetContentFromHTML(HTMLContent htmlContent)
        {
            try
            {
                // All of the edits below act on the object returned by CopySerializorObject, not
                // on htmlContent.
                var copiedContent = (htmlContent.CopySerializorObject(true, true, false) as HTMLContent);
                // Layout cells whose content is not HTML get wrapped in raw HTML that embeds the
                // original content. This lets the tag search below treat every cell as HTML text.
                if (!copiedContent.IsRawHTML && copiedContent.ContentLayout != null)
                {
                    foreach (ContentCell cell in copiedContent.ContentLayout.Cells)
                    {
                        if (!(cell.Content is HTMLContent))
                        {
                            var htmlCellContent = new HTMLContent() { IsRawHTML = true };
                            htmlCellContent.Content = htmlCellContent.EmbedObject(cell.Content, false);
                            cell.Content = htmlCellContent;
                        }
                    }
                }
                List<EmbeddedObject> lstEmbeddedObjects = copiedContent.GetAllEmbeddedObjects();
                EmbeddedObjects embeddedObjects = new EmbeddedObjects();
                foreach (var item in lstEmbeddedObjects)
                {
                    // Keeps only attributes and digital content that reports itself as text.
                    // Personalized links are kept in an altered form, and all other embedded
                    // objects are dropped.
                    if (item.LinkedObject is IAttribute || (item.LinkedObject is PelneRex.Shared.ContentManagement.IDigitalContent && (item.LinkedObject as PelneRex.Shared.ContentManagement.IDigitalContent).IsTextContent))
                    {
                        embeddedObjects.LinkedObjects.Add(item);
                    }
                    else if (item.LinkedObject is PersonalizedLink)
                    {
                        // The personalized link loses its image, and its link text becomes its
                        // resolved address, so in plain text it reads as that address.
                        var tempPersonalizedLink = item.LinkedObject.CopySerializorObject(true, true, false) as PersonalizedLink;
                        tempPersonalizedLink.Image = null;
                        tempPersonalizedLink.LinkText = tempPersonalizedLink.ResolvedAddress;
                        item.LinkedObject = tempPersonalizedLink;
                        embeddedObjects.LinkedObjects.Add(item);
                    }
                }
                var embeddedObjectState = new Dictionary<Guid, string>();
                foreach (var item in embeddedObjects.LinkedObjects)
                {
                    _nextKey++;
                    // Each kept object gets the next key, and the ";key:" part of its tag is
                    // rewritten. For example, an object with key 3 and _nextKey moved to 8 has
                    // ";3:" in its tag replaced by ";8:".
                    string convertedTag = item.Tag.Replace(string.Format(";{0}:", item.Key), string.Format(";{0}:", _nextKey));
                    // A new GUID stands in for the tag in the HTML and maps to the renumbered tag.
                    // The GUID is plain text, so it survives the HTML-to-text conversion
                    // unchanged.
                    Guid tagId = Guid.NewGuid();
                    embeddedObjectState.Add(tagId, convertedTag);
                    if (!copiedContent.IsRawHTML && copiedContent.ContentLayout != null)
                    {
                        // With a layout, only the cell holding the object is searched. Without
                        // one, the whole Content is searched.
                        ContentCell attributeCell = copiedContent.GetCellFromContent(item.ContentID);
                        if (attributeCell != null && attributeCell.Content is HTMLContent)
                        {
                            while ((attributeCell.Content as HTMLContent).Content.Contains(item.Tag, StringComparison.CurrentCulture))
                            {
                                (attributeCell.Content as HTMLContent).Content = (attributeCell.Content as HTMLContent).Content.Replace(item.Tag, tagId.ToString());
                            }
                        }
                    }
                    else
                    {
                        while (copiedContent.Content.Contains(item.Tag, StringComparison.CurrentCulture))
                        {
                            copiedContent.Content = copiedContent.Content.Replace(item.Tag, tagId.ToString());
                        }
                    }
                    item.Key = _nextKey;
                }

                var pp = copiedContent.GetPreviewParameters();

                // Only the kept, renumbered objects become this content's embedded objects, which
                // matches the keys written into the tags.
                this.EmbeddedObjects = embeddedObjects;
                string stringText = ContentHelper.ConvertHtmlToText(copiedContent.GetTextPreview(pp, "d"));
                // Each GUID placeholder in the plain text is swapped back for its renumbered tag,
                // so the text refers to the new keys.
                foreach (var tag in embeddedObjectState)
                {
                    while (stringText.Contains(tag.Key.ToString(), StringComparison.CurrentCulture))
                    {
                        stringText = stringText.Replace(tag.Key.ToString(), tag.Value);
                    }
                }
                this.Content = stringText;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        protected override PelneRex.Shared.ContentManagement.IDigitalContent GetLocalizedContent()
        {
            // The localized copy is flagged IsLocalizedAsset, and that flag exempts it from the
            // empty-text check in ValidationIssues.
            var newText = (TextContent)this.CopySerializorObject(true, true, false);
            newText.IsLocalizedAsset = true;
            return newText;
        }

        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = base.ValidationIssues;
                // Empty text is an issue unless empty content is allowed or this is a localized
                // asset.
                if (!this.IsEmptyContentAllowed && string.IsNullOrEmpty(this.Content) && !this.IsLocalizedAsset)
                {
                    issues.Add(ValidationIssue.PleaseProvideSomeTextContent());
                }
                if (base.IsLocalizableAsset && base.HasLocalizedVariants)
                {
                    // Each text variant adds its own issues, plus an empty-text message naming the
                    // variant, such as "... for French variant".
                    foreach (var item in this.LocalizedAssets)
                    {
                        if (item.Asset is TextContent variant)
                        {
                            issues.AddRange(variant.ValidationIssues);
                            if (!this.IsEmptyContentAllowed && string.IsNullOrEmpty(variant.Content))
                            {
                                issues.Add(ValidationIssue.PleaseProvideSomeTextContent() + " for " + item.Name + " variant");
                            }
                        }
                    }
                }

                // check whether any of the embedded objects is non-text content
                var embeddedObjectList = GetUpdatedEmbeddedObjects();
                bool hasEmbeddedObjectsOtherThanText = false;
                foreach (var item in embeddedObjectList.LinkedObjects)
                {
                    // Any embedded digital content that is not text raises the issue once, with
                    // LocalisationContent exempted.
                    if (item.LinkedObject is PelneRex.Shared.ContentManagement.IDigitalContent itemLinkedObject && !itemLinkedObject.IsTextContent
                        && !(item.LinkedObject is LocalisationContent))
                    {
                        hasEmbeddedObjectsOtherThanText = true;
                    }
                }
                if (hasEmbeddedObjectsOtherThanText)
                {
                    issues.Add(ValidationIssue.TextContentContainsNonTextDigitalAssets());
                }
                return issues;
            }
        }
    }
}
