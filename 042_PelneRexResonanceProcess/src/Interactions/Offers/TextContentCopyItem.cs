using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace PelneRex.Resonance.Process.Interactions.Offers;

/// <summary>
/// A content item that enables cut and paste functionality between text content and embedded components
/// </summary>
public class TextContentCopyItem : SerializorBase
{
    /// <summary>
    /// The text that was copied and has embedded objects attached to it
    /// </summary>
    public string Text { set; get; }

    /// <summary>
    /// The IDs of the files referenced by the copied text
    /// </summary>
    public List<Guid> FileGUIDs { get; set; }

    /// <summary>
    /// Constructs the content item based on text that was copied
    /// </summary>
    /// <param name="textToCopy"></param>
    /// <param name="embeddedObjects"></param>
    public TextContentCopyItem(string textToCopy, EmbeddedObjects embeddedObjects)
    {
        // Any failure is logged and then rethrown, so a caller never gets a half-built item with a
        // partly rewritten Text.
        try
        {
            FileGUIDs = [];

            // Null or empty text is kept as it is and leaves FileGUIDs empty rather than null.
            if (string.IsNullOrEmpty(textToCopy))
            {
                Text = textToCopy;
                return;
            }

            // Tags have the form "({name;id:tagname})". The scan finds each "({" in turn and only
            // acts on a tag whose "})" comes before the next "({".
            int pos = textToCopy.IndexOf("({");
            while (pos >= 0)
            {
                //look for the end of this tag. check if there is a personalization tag opening after the current one, ends before the close of the current one and replace the Start Of Tag index with it
                var closingTagIndex = textToCopy.IndexOf("})", pos);
                // A nested "({" before the current "})" means the current opener is not a whole
                // tag, so the scan moves on to the inner opener.
                var possibleNewTag = textToCopy.IndexOf("({", pos + 1);
                if (closingTagIndex < 0)
                {
                    // With no "})" left after this point, no later tag can close either, so the
                    // scan stops.
                    pos = -1;
                }                    
                else if ((possibleNewTag >= 0 && possibleNewTag < closingTagIndex))
                {
                    //invalid personalization tag. Look for next one.                        
                    pos = possibleNewTag;
                }
                else { 
                    // For "({a;5:img})" with pos 0, the closer is at index 9, so this takes 7
                    // characters from index 2 and gives "a;5:img".
                    string tag = textToCopy.Substring(pos + 2, closingTagIndex - pos - 2 );//exclude the closing }) tag as well

                    // The search for ';' and ':' starts at index 1, so a separator in the first
                    // character does not count. A ':' before the first ';' is also rejected.
                    if (string.IsNullOrEmpty(tag))
                    {
                        // nothing to do
                        pos = possibleNewTag;
                    }
                    else if (tag.IndexOf(';', 1) < 0 || tag.IndexOf(':', 1) < 0 || tag.IndexOf(':', 1) < tag.IndexOf(';', 1))
                    {
                        // we don't have at least two instances of ':' and ';' in the correct relative position
                        pos = possibleNewTag;
                    }
                    else
                    {
                        //it is possible that this element has children so need to make sure that the closing tag is '})'
                        string[] splitString = tag.Split(';');
                        //checking the object exists
                        string paramValue = splitString[0];

                        // Before copy, the part between ';' and ':' must be an integer id into
                        // embeddedObjects. Anything else is left untouched in the text.
                        if (!int.TryParse(splitString[1].Split(':')[0], out var embeddedObjectID))
                        {
                            pos = possibleNewTag;
                            continue;
                        }

                        if (!embeddedObjects.ContainsKey(embeddedObjectID))
                        {
                            pos = possibleNewTag;
                            continue;
                        }

                        var embeddedObject = embeddedObjects.GetEmbeddedObject(embeddedObjectID);
                        // Only tags whose object has a linked object are rewritten. Tags without
                        // one stay as they are.
                        if (embeddedObject.LinkedObject != null)
                        {
                            Guid? linkedObjectFileID = null;

                            if (embeddedObject.LinkedObject != null)
                            {
                                // A personalized link is expanded into its HTML, and that HTML is
                                // run through this constructor again. The link's file ids are
                                // merged in without duplicates.
                                if (embeddedObject.LinkedObject is PersonalizedLink link)
                                {
                                    HTMLContent linkContent = link.GenerateHTML(true);
                                    TextContentCopyItem textCopyItem = new TextContentCopyItem(linkContent.Content, linkContent.EmbeddedObjects);
                                    foreach (var linkFileId in textCopyItem.FileGUIDs)
                                    {
                                        if (!FileGUIDs.Contains(linkFileId))
                                        {
                                            FileGUIDs.Add(linkFileId);
                                        }
                                    }
                                    //Replace the link with its transformed value. Get its length and shift the pointer forward accordingly:
                                    textToCopy = textToCopy.Replace("({" + tag + "})", textCopyItem.Text);
                                    if (possibleNewTag >= 0)
                                    {
                                        // The next opener shifts by the change in length. For
                                        // example, a 10-character tag replaced by 30 characters
                                        // moves an opener at 50 to 70.
                                        pos = possibleNewTag + textCopyItem.Text.Length - ("({" + tag + "})").Length;
                                    }
                                    else
                                    {
                                        pos = possibleNewTag;
                                    }
                                    continue;
                                }
                                else if (embeddedObject.LinkedObject.StorageItem != null)
                                {
                                    //It is possible that the image has been modified though. In that case, we store the Storage item version.
                                    linkedObjectFileID = embeddedObject.LinkedObject.StorageItem.VersionControlID;
                                }
                                else
                                {
                                    // With no storage item, the linked object's own version id is
                                    // used. This id may be null, and then the tag is skipped.
                                    linkedObjectFileID = embeddedObject.LinkedObject.VersionControlID;
                                }
                            }

                            // there could be a case where there is no file id associated with the object. then what to do?
                            // in that case the stuffing can be skipped.
                            if (linkedObjectFileID != null)
                            {
                                // The integer id is swapped for the file's version GUID so the
                                // text can be pasted elsewhere. The result has the form
                                // "({name;guid:tagname})", which the paste constructor reads.
                                textToCopy = textToCopy.Replace("({" + tag + "})", "({" + paramValue + ";" + linkedObjectFileID + ":" + embeddedObjects.GetLinkedObjectTagName(embeddedObjectID) + "})");
                                // FileGUIDs can get the same GUID twice here, because this branch
                                // does not check for duplicates.
                                FileGUIDs.Add(linkedObjectFileID.Value);
                                // move the pos to next possible start of tag since this object has no children
                                pos = textToCopy.IndexOf("({", pos + 1);
                            }
                            else
                            {
                                pos = possibleNewTag;
                            }
                        }
                        else
                        {
                            //cannot process this tag
                            pos = possibleNewTag;
                        }
                    }
                }
                
            }
            // Text holds the rewritten string. Tags that could not be resolved stay exactly as
            // they were copied.
            Text = textToCopy;
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception);
            throw;
        }
    }

    /// <summary>
    /// Constructs the content item out of serialized text.
    /// </summary>
    /// <param name="textToPaste"></param>
    public TextContentCopyItem(string textToPaste)
    {
        // This is the paste path. The text is kept as given; only the GUIDs of well-formed tags
        // are collected.
        try
        {
            FileGUIDs = [];
            Text = textToPaste;

            if (string.IsNullOrEmpty(textToPaste))
            {
                return;
            }

            int pos = textToPaste.IndexOf("({");
            while (pos >= 0)
            {
                //look for the end of this tag. check if there is a personalization tag opening after the current one, ends before the close of the current one and replace the Start Of Tag index with it
                var closingTagIndex = textToPaste.IndexOf("})", pos);
                var possibleNewTag = textToPaste.IndexOf("({", pos + 1);
                if (closingTagIndex < 0)
                {
                    pos = -1;
                }
                else if ((possibleNewTag >= 0 && possibleNewTag < closingTagIndex))
                {
                    //invalid personalization tag. Look for next one.                        
                    pos = possibleNewTag;
                }
                else
                {
                    // This uses the same "({...})" framing as the copy constructor, so both parse
                    // the same tags.
                    string tag = textToPaste.Substring(pos + 2, closingTagIndex - pos - 2);//exclude the closing }) tag as well

                    if (string.IsNullOrEmpty(tag))
                    {
                        // nothing to do
                        pos = possibleNewTag;
                    }
                    else if (tag.IndexOf(';', 1) < 0 || tag.IndexOf(':', 1) < 0 || tag.IndexOf(':', 1) < tag.IndexOf(';', 1))
                    {
                        // we don't have at least two instances of ':' and ';' in the correct relative position
                        pos = possibleNewTag;
                    }
                    else
                    {
                        //it is possible that this element has children so need to make sure that the closing tag is '})'
                        string[] splitString = tag.Split(';');
                        //checking the object exists
                        string paramValue = splitString[0];

                        //get the guid from the string
                        string fileIDAndFileName = splitString[1];
                        string[] fileIDSplit = fileIDAndFileName.Split(':');

                        // When pasting, the part between ';' and ':' must be a GUID. Tags without
                        // one are skipped.
                        if (!Guid.TryParse(fileIDSplit[0], out var fileID))
                        {
                            pos = possibleNewTag;
                            continue;
                        }

                        // Each GUID is recorded once, however many tags point to the same file.
                        if (!FileGUIDs.Contains(fileID))
                        {
                            FileGUIDs.Add(fileID);
                        }

                        pos = textToPaste.IndexOf("({", pos + 1);
                    }
                }
            }
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception);
            throw;
        }
    }

    /// <summary>
    /// Gets the textToPaste with tags updated to reflect the latest versions of the embedded content
    /// </summary>
    /// <param name="textContent"></param>
    /// <param name="embeddedObjects"></param>
    /// <returns></returns>
    public string GetTextForContent(ITextContent textContent, List<ISerializor> embeddedObjects)
    {
        try
        {
            // Any failure is logged and then rethrown.
            var transformedText = Text;
            if (string.IsNullOrEmpty(transformedText))
            {
                return transformedText;
            }

            // load text as html
            if (textContent is HTMLContent)
            {
                // For HTML targets, anchors are turned into personalized links first. This runs
                // before the plain tag pass, so tags inside links are not embedded one by one.
                var htmlDoc = new HtmlAgilityPack.HtmlDocument();
                htmlDoc.LoadHtml(transformedText);

                var allLinks = htmlDoc.DocumentNode.Descendants("a").Where(a => a.Attributes["href"] != null);
                foreach (var link in allLinks)
                {
                    bool found = false;

                    //RPE-3669: Switch to support explicit screen reader text
                    if (link.Attributes["data-nortalia"]?.Value.Equals("link", StringComparison.InvariantCultureIgnoreCase) == true)
                    {
                        found = true;
                    }

                    var url = link.Attributes["href"].Value;
                    var personalizedLink = new PersonalizedLink { LinkText = link.InnerHtml };

                    // When the link text is exactly one tag that resolves to digital content, the
                    // link becomes an image link with empty text.
                    if (link.InnerHtml.StartsWith("({") && link.InnerHtml.EndsWith("})"))
                    {
                        var tag = link.InnerHtml;
                        // The range [2..^2] strips the "({" and "})", leaving "name;guid:tagname".
                        var paramFull = tag[2..^2]; //grab all of the parameter out not just the fileID
                        ISerializor? embeddedObject;

                        if (GetEmbeddedObject(embeddedObjects, paramFull, out embeddedObject))
                        {
                            var digitalContentParameter = embeddedObject as IDigitalContent;
                            if (digitalContentParameter != null)
                            {
                                personalizedLink.Image = digitalContentParameter;
                                personalizedLink.LinkText = string.Empty;
                                found = true;
                            }
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(link.InnerHtml) && link.Attributes["style"] != null)
                    {
                        //RPE-2569 / RPE-2686 - Use the style tag to determine whether this is a personalized link or an actual url.
                        //Remove spaces and check for 'text-decoration'
                        if (link.Attributes["style"].Value.Replace(" ", string.Empty)?.Contains("text-decoration:none", StringComparison.InvariantCultureIgnoreCase) == true)
                        {
                            personalizedLink.LinkDecoration = LinkTextDecoration.NoUnderline;
                        }
                        else if (link.Attributes["style"].Value.Replace(" ", string.Empty)?.Contains("text-decoration:underline", StringComparison.InvariantCultureIgnoreCase) == true)
                        {
                            personalizedLink.LinkDecoration = LinkTextDecoration.Underline;
                        }
                    }

                    // it is possible that some of the params are links
                    // This has to be done carefully because all kinds of symbols can mess with the URL
                    // some kind of tokenised replacement for URLs might have to be created for this to work properly.
                    try
                    {
                        // The query is handled in a try/catch of its own. If parsing fails, it is
                        // logged and the link keeps its original URL.
                        if (Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out var urlToCheck))
                        {
                            var parameterRemainingList = new Dictionary<string, string>();
                            var queryString = global::Microsoft.AspNetCore.WebUtilities.QueryHelpers.ParseQuery(urlToCheck.Query);
                            foreach (var query in queryString)
                            {
                                // try and extract the object ID from this parameter value
                                var parameterMatched = false;
                                var paramValue = query.Value.ToString().Trim();
                                // A query value that is a tag resolving to an attribute becomes a
                                // URL attribute. All other parameters are kept in the remaining
                                // list.
                                if (paramValue.StartsWith("({") && paramValue.EndsWith("})"))
                                {
                                    var tag = paramValue;
                                    var paramFull = tag[2..^2]; //grab all of the parameter out not just the fileID

                                    ISerializor? embeddedObject;
                                    if (GetEmbeddedObject(embeddedObjects, paramFull, out embeddedObject))
                                    {
                                        //check that the file entry is found, if not the prefix will be null, add to PersonalizedLink URLAttributes, otherwise add to the returned list.
                                        if (embeddedObject is IAttribute attribute)
                                        {
                                            parameterMatched = true;
                                            personalizedLink.URLAttributes.Add(new URLAttribute { ParameterName = query.Key, Attribute = attribute });
                                            found = true;
                                        }
                                    }
                                }

                                if (!parameterMatched)
                                {
                                    parameterRemainingList[query.Key] = paramValue;
                                }
                            }

                            //for the remaining parameters, rebuild the query string and update the link url.
                            if (personalizedLink.URLAttributes.Any())
                            {
                                string queryString2 = string.Empty;
                                foreach (KeyValuePair<string, string> qp in parameterRemainingList)
                                {
                                    if (string.IsNullOrEmpty(queryString2))
                                    {
                                        // Remaining values are joined back without re-encoding,
                                        // because the values come from the parsed, decoded query.
                                        queryString2 = "?" + qp.Key + "=" + qp.Value;
                                    }
                                    else
                                    {
                                        queryString2 = queryString2 + "&" + qp.Key + "=" + qp.Value;
                                    }
                                }

                                // The decoded query text is replaced inside the raw URL. If the
                                // URL held encoded characters, the text may not match and the URL
                                // stays as it was.
                                url = url.Replace(WebUtility.UrlDecode(urlToCheck.Query), queryString2);
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        LoggerHelper.HandleException(exception);
                    }

                    //Always update the link url, even if the personalized link is not used
                    personalizedLink.LinkAddress = url;

                    // Only anchors that turned out to be personalized are swapped out. Replace
                    // changes every identical copy of the anchor's outer HTML.
                    if (found)
                    {
                        var embed = textContent.EmbedObject(personalizedLink, true);
                        transformedText = transformedText.Replace(link.OuterHtml, embed);
                    }
                }
            }

            int pos = transformedText.IndexOf("({");
            while (pos >= 0)
            {
                //look for the end of this tag. check if there is a personalization tag opening after the current one, ends before the close of the current one and replace the Start Of Tag index with it
                var closingTagIndex = transformedText.IndexOf("})", pos);
                var possibleNewTag = transformedText.IndexOf("({", pos + 1);
                if (closingTagIndex < 0)
                {
                    pos = -1;
                }                   
                else if ((possibleNewTag >= 0 && possibleNewTag < closingTagIndex))
                {
                    //invalid personalization tag. Look for next one.
                    pos = possibleNewTag;
                }
                else
                {
                    string tag = transformedText.Substring(pos + 2, closingTagIndex - pos - 2);//exclude the closing }) tag as well

                    if (string.IsNullOrEmpty(tag))
                    {
                        // nothing to do
                        pos = possibleNewTag;
                    }
                    else if (tag.IndexOf(';', 1) < 0 || tag.IndexOf(':', 1) < 0 || tag.IndexOf(':', 1) < tag.IndexOf(';', 1))
                    {
                        // we don't have at least two instances of ':' and ';' in the correct relative position
                        pos = possibleNewTag;
                    }
                    else
                    {
                        // Tags here are looked up by GUID among the target's embedded objects.
                        // Unknown GUIDs are left in the text.
                        ISerializor? embeddedObject;
                        if (!GetEmbeddedObject(embeddedObjects, tag, out embeddedObject))
                        {
                            // no embedded object found
                            pos = possibleNewTag;
                        }
                        else
                        {
                            //we need to create a tag first in the list of the embedded objects because we don't know if they have a position to begin with
                            //Currently we are going to allow multiple embed ID's for the same object but only one parameter name of the same object
                            //We can track the results of the IDfirm embed so that we don't repeat it.
                            //Cannot blindly assume that this is going to be an image object here. it could be a link object.
                            //Need to work out what it is and Generate HTML accordingly.

                            var newParameter = textContent.EmbedObject(embeddedObject, true);
                            transformedText = transformedText.Replace("({" + tag + "})", newParameter);
                            // The search restarts from pos in the text after replacement, because
                            // the embed string can be a different length from the tag.
                            pos = transformedText.IndexOf("({", pos + 1);
                        }
                    }
                }
            }
            // depending on the ContentType we might have to pass this text through a code generator
            return transformedText;
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception);
            throw;
        }
    }

    /// <summary>
    /// Returns false when the part between ';' and ':' is not a GUID. The callers make sure there
    /// is a ';', so splitString[1] exists.
    /// </summary>
    private bool ExtractFileID(string paramFull, out Guid fileID)
    {
        string[] splitString = paramFull.Split(';');
        //it is possible to have multiple children with this id so for each found create a new tag and replace into the template.
        string paramValue = splitString[0];
        //get the guid from the string
        string fileIDAndFileName = splitString[1];
        string[] fileIDSplit = fileIDAndFileName.Split(':');

        fileID = Guid.Empty;
        if (!Guid.TryParse(fileIDSplit[0], out fileID))
        {
            return false;
        }
        return true;
    }
    //paramFull is the '<PropertyName>;<x-x-x-x>:<file name>' set of data.
    private bool GetEmbeddedObject(List<ISerializor> embeddedObjects, string paramFull, out ISerializor? embeddedObject)
    {
        // A storage item version match is tried first, then the object's own version id.
        if (ExtractFileID(paramFull, out var fileID))
        {
            // try for Storage item version id. If this object is an image, we need to match on its storage item version id 
            // because the image could have been replaced since it was last saved
            embeddedObject = embeddedObjects.FirstOrDefault(o => o.StorageItem != null && o.StorageItem.VersionControlID == fileID);
            if (embeddedObject == null)
            {
                embeddedObject = embeddedObjects.FirstOrDefault(o => o.VersionControlID is not null && o.VersionControlID == fileID);
            }
            if (embeddedObject == null)
            {
                //not found, do not need to change
                return false;
            }
            return true;
        }
        embeddedObject = null;
        return false;
    }
}
