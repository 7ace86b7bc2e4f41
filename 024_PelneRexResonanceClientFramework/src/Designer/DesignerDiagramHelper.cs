/*
 * Converts between a live designer canvas and a serializable DesignerDiagram, in both directions.
 * GetDiagramFromCanvas records each element's content type, geometry, style and a link GUID to its
 * attached object, and then the connections between serializable objects. Loading takes two steps
 * that must run in this order: UpdateCanvasFromDiagram clears the canvas, recreates the elements
 * by reflection and reattaches objects from an ObjectCollection, and
 * UpdateCanvasConnectionsFromDiagram then relinks elements it finds by content ID.
 * CopyDesignerCanvasImageToClipboard runs both steps on an offscreen canvas, sizes the canvas to
 * its contents and copies it as an image. Most failures are rethrown wrapped in designer
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using PelneRex.Resonance.Designer;
using System.Xml.Linq;
using PelneRex.Shared.Serialization;
using System.Reflection;
using PelneRex.Client.Exceptions;
using System.ServiceModel;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.Helpers;

namespace PelneRex.Resonance.ClientFramework.Designer
{
    using Shared = global::PelneRex.Shared;
    /// <summary>
    /// Holds only static methods and a read-only image migration map, so it keeps no state between
    /// calls.
    /// </summary>
    public class DesignerDiagramHelper
    {
        /// <summary>
        /// Get a diagram object out of a designer canvas.
        /// </summary>
        /// <param name="canvas">The canvas to get diagram data from.</param>
        /// <param name="useVersionControlID">If true, the version control ID of the attached serializables will be used for the matching objects. This is useful if the attached objects are metadata that will be exported as part of version control and imported to a new copy of the metadata. If false, the IDs will be the current runtime IDs of the objects.</param>
        public static DesignerDiagram GetDiagramFromCanvas(DesignerCanvas canvas, bool useVersionControlID = false)
        {
            // Any exception raised while reading the canvas is wrapped at the catch below, so
            // callers see one exception type rather than the cast or XML error that caused it.
            try
            {
                // ZoomLevel is saved so that loading restores the view scale.
                DesignerDiagram d = new DesignerDiagram();
                d.ZoomLevel = canvas.ZoomLevel;

                // Only items implementing IDesignerElement are saved in this pass. Connections in
                // the same collection are handled by the second pass below.
                var designerElements = canvas.DesignerElementsAndConnections.Where(designerElement => designerElement is IDesignerElement).Select(designerElement => designerElement as IDesignerElement);

                foreach (var designerElement in designerElements)
                {
                    // Elements without designer content are skipped and leave no entry in the
                    // diagram.
                    if (designerElement.DesignerContent is IDesignerContent == false) { continue; }

                    IDesignerContent designerContent = designerElement.DesignerContent;
                    UIElement uiElement = designerElement as UIElement;
                    string objectNote = string.Empty;
                    string extraData = string.Empty;

                    // The assembly full name and the type name are stored so that
                    // UpdateCanvasFromDiagram can recreate the same content type by reflection.
                    Assembly contentAssembly = Assembly.GetAssembly(designerContent.GetType());
                    string assemblyFullName = contentAssembly.FullName;
                    string contentTypeFullName = designerContent.GetType().ToString();
                    // The link GUID is chosen in priority order: a serializable attached object,
                    // then an attached object exposing ISupportsIDName, then note, image and shape
                    // contents, and Guid.Empty for anything else.
                    Guid linkGuid = Guid.Empty;
                    if (designerContent.AttachedObject is ISerializor && designerContent.AttachedObject != null)
                    {
                        // When useVersionControlID is true and a version control ID exists, that
                        // ID is saved instead of the runtime ID. On load, UpdateCanvasFromDiagram
                        // falls back to matching VersionControlID when the GUID is not a
                        // dictionary key, so both forms resolve.
                        if (useVersionControlID == true && designerContent.AttachedObject.VersionControlID != null)
                        {
                            linkGuid = designerContent.AttachedObject.VersionControlID.Value;
                        }
                        else
                        {
                            // The runtime ID only resolves on load if the same object is supplied
                            // in objectsToAttach under that key.
                            linkGuid = designerContent.AttachedObject.ID;
                        }
                    }
                    else if (designerContent.AttachedObject is ViewModels.ISupportsIDName && designerContent.AttachedObject != null)
                    {
                        linkGuid = (designerContent.AttachedObject as ViewModels.ISupportsIDName).ID;
                    }
                    else if (designerContent is DesignerNote)
                    {
                        //Clear isineditmode else object is null
                        bool iseditmode = false;

                        // The note leaves edit mode only while its text is read and is put back
                        // into edit mode afterwards, so saving does not change what the user sees.
                        if ((designerContent as DesignerNote).IsInEditMode == true)
                        {
                            iseditmode = true;
                            (designerContent as DesignerNote).IsInEditMode = false;
                        }

                        objectNote = (designerContent as DesignerNote).Text;
                        // The alignment goes into a small XML fragment. For example, Center gives
                        // <designerNote textAlignment="Center" />, which UpdateCanvasFromDiagram
                        // parses back into the note's TextAlignment.
                        extraData = new XElement("designerNote", new XAttribute("textAlignment", (designerContent as DesignerNote).TextAlignment.ToString())).ToString();
                        // A note is stored by its text rather than by a link, so its link stays
                        // empty.
                        linkGuid = Guid.Empty;

                        if (iseditmode == true)
                        {
                            (designerContent as DesignerNote).IsInEditMode = true;
                        }
                    }
                    else if (designerContent is DesignerImage)
                    {
                        // An image keeps an empty designerImage fragment. Its picture is
                        // referenced by the ID of its ImageContentFile, or by Guid.Empty when no
                        // file is set.
                        extraData = new XElement("designerImage").ToString();
                        if ((designerContent as DesignerImage).ImageContentFile != null)
                        {
                            linkGuid = (designerContent as DesignerImage).ImageContentFile.ID;
                        }
                        else
                        {
                            linkGuid = Guid.Empty;
                        }
                    }
                    else if (designerContent is DesignerShape)
                    {
                        // The shape's geometry is stored as the pathData attribute and is read
                        // back into PathData on load.
                        extraData = new XElement("designerShape", new XAttribute("pathData", (designerContent as DesignerShape).PathData)).ToString();
                        linkGuid = Guid.Empty;
                    }
                    else
                    {
                        linkGuid = Guid.Empty;
                    }

                    // These defaults are written for content that is not a DesignerContentControl.
                    // On load, styling is only applied to DesignerContentControl instances, so
                    // these values are never read back for other types.
                    Color PenColor = Colors.Transparent;
                    Color BackgroundColor = Colors.Transparent;
                    double PenThickness = 0;
                    FontStyle fontStyle = FontStyles.Normal;
                    FontWeight fontWeight = FontWeights.Normal;
                    FontFamily fontFamily = null;
                    double fontSize = 12d;

                    if (designerContent is DesignerContentControl)
                    {
                        PenColor = (designerContent as DesignerContentControl).PenColor;
                        PenThickness = (designerContent as DesignerContentControl).PenThickness;
                        BackgroundColor = (designerContent as DesignerContentControl).BackgroundColor;
                        fontSize = (designerContent as DesignerContentControl).FontSize;
                        fontStyle = (designerContent as DesignerContentControl).FontStyle;
                        fontWeight = (designerContent as DesignerContentControl).FontWeight;
                        fontFamily = (designerContent as DesignerContentControl).FontFamily;
                    }

                    string imageSource = string.Empty;
                    // Only a non-empty string image source is saved. Any other ImageSource value
                    // is recorded as an empty string.
                    if (designerContent.ImageSource is string && string.IsNullOrEmpty(designerContent.ImageSource as string) == false)
                    {
                        imageSource = designerContent.ImageSource as string;
                    }

                    bool isCollapsed = false;
                    // This height of 64 is written when the content supplies no value.
                    double expandedHeight = 64;
                    if (designerElement.DesignerContent != null)
                    {
                        isCollapsed = designerElement.DesignerContent.IsCollapsed;
                        expandedHeight = designerElement.DesignerContent.ExpandedHeight;
                    }

                    // Left and Top come from the Canvas attached properties and are NaN when never
                    // set. Colours, font style and font weight are saved as their ToString text,
                    // which the load side matches against fixed names. FontFamily keeps only the
                    // first of the family's names, or null when there is no family.
                    d.Elements.Add(new DesignerDiagramElement()
                    {
                        AssemblyName = assemblyFullName,
                        ObjectTypeName = contentTypeFullName,
                        Left = Canvas.GetLeft(uiElement),
                        Top = Canvas.GetTop(uiElement),
                        Width = designerElement.Width,
                        Height = designerElement.Height,
                        Angle = designerElement.Angle,
                        IsCollapsed = isCollapsed,
                        ExpandedHeight = expandedHeight,
                        ZIndex = Panel.GetZIndex(uiElement),
                        ImageSource = imageSource,
                        Text = objectNote,
                        ObjectID = linkGuid,
                        PenColor = PenColor.ToString(),
                        PenThickness = PenThickness,
                        BackgroundColor = BackgroundColor.ToString(),
                        FontFamily = fontFamily != null && fontFamily.FamilyNames.Any() ? fontFamily.FamilyNames.First().Value : null,
                        FontWeight = fontWeight.ToString(),
                        FontSize = fontSize,
                        FontStyle = fontStyle.ToString(),
                        ExtraData = extraData
                    });
                }

                // Connections flagged IsDataInputSource are left out of the diagram.
                var connections = canvas.DesignerElementsAndConnections.Where(connection => (connection as DesignerConnection) != null && !(connection as DesignerConnection).IsDataInputSource).Select(connection => connection as DesignerConnection);

                foreach (var connection in connections)
                {
                    // A connection is saved only when both ends exist and both attached objects
                    // are ISerializor. The runtime ID of each end is recorded, and
                    // UpdateCanvasConnectionsFromDiagram later looks these IDs up with
                    // ElementFromContentID.
                    if (connection.Sink != null && connection.Source != null && connection.Sink.AttachedObject is ISerializor && connection.Source.AttachedObject is ISerializor)
                    {
                        Guid sourceID = (connection.Source.AttachedObject as ISerializor).ID;
                        Guid sinkID = (connection.Sink.AttachedObject as ISerializor).ID;

                        d.Connections.Add(new DesignerDiagramConnection()
                        {
                            SourceID = sourceID,
                            SinkID = sinkID
                        });
                    }
                }

                // Elements appear in the order of the canvas collection, and connections are kept
                // in a separate list.
                return d;
            }
            catch (Exception ex)
            {
                // Wraps any failure from either pass in the designer exception, with the original
                // exception passed along.
                throw DesignerPelneRexException.FailedToBuildUpTheDesignerDiagramObjectFromTheCanvas(ex);
            }
        }

        /// <summary>
        /// Maps image source strings found in saved diagrams to replacement strings.
        /// UpdateCanvasFromDiagram swaps a matching ImageSource before applying it and also writes
        /// the new value back into the diagram element it was given.
        /// </summary>
        [Localizable(false)]
        private static readonly Dictionary<string, string> ImageMigrationList = new Dictionary<string, string>() { { "pack://application:,,,/PelneRex.Client;component/images/database_64.png", "pack://application:,,,/PelneRex.Client;component/images/batch_activity_64.png" }, { "pack://application:,,,/PelneRex.Client;component/images/headphones_64.png", "pack://application:,,,/PelneRex.Client;component/images/trigger_operational_64.png" }, { "pack://application:,,,/PelneRex.Client;component/images/speech_balloon_64.png", "pack://application:,,,/PelneRex.Client;component/images/interactive_activity_64.png" }, { "pack://application:,,,/PelneRex.Client;component/images/copy_next_64.png", "pack://application:,,,/PelneRex.Client;component/images/export_activity_64.png" }, { "pack://application:,,,/PelneRex.Client;component/images/export_database_64.png", "pack://application:,,,/PelneRex.Client;component/images/data_transfer_64.png" } };


        /// <summary>
        /// Update a designer canvas using a diagram object. An optional callback to be done on a loaded event can be added.
        /// </summary>
        public static void UpdateCanvasFromDiagram(DesignerCanvas designerCanvas, DesignerDiagram designerDiagram, ObjectCollection objectsToAttach, RoutedEventHandler loadedCallback, bool useSavedDesignerNoteColor = false)
        {
            // Behaves like the overload below with ignoreNullElements false, so every element
            // whose type can be created is added.
            UpdateCanvasFromDiagram(designerCanvas, designerDiagram, objectsToAttach, false, loadedCallback, useSavedDesignerNoteColor);
        }

        /// <summary>
        /// Update a designer canvas using a diagram object. An optional callback to be done on a loaded event can be added.
        /// </summary>
        public static void UpdateCanvasFromDiagram(DesignerCanvas designerCanvas, DesignerDiagram designerDiagram, ObjectCollection objectsToAttach, bool ignoreNullElements, RoutedEventHandler loadedCallback, bool useSavedDesignerNoteColor = false)
        {
            // Failures are wrapped at the catch below. Because nothing is rolled back, a failure
            // leaves the canvas partly rebuilt.
            try
            {
                // Existing children are removed first, so the canvas ends up holding only the
                // diagram's elements.
                designerCanvas.Children.Clear();
                designerCanvas.ZoomLevel = designerDiagram.ZoomLevel;

                // Tracks the most recently added element, because only that element receives the
                // loaded callback at the end.
                IDesignerElement newElement = null;

                foreach (DesignerDiagramElement element in designerDiagram.Elements)
                {
                    string assemblyFullName = element.AssemblyName;
                    string contentTypeString = element.TypeName;

                    object contentElement = null;
                    // When the stored assembly is this one, the type is created from it directly.
                    // Otherwise the assembly is loaded by its simple name alone, so the saved
                    // version, culture and key are not required. CreateInstance returns null for
                    // an unknown type, and the check below then skips the element.
                    if (Assembly.GetExecutingAssembly().FullName == assemblyFullName)
                    {
                        contentElement = Assembly.GetExecutingAssembly().CreateInstance(contentTypeString, true);
                    }
                    else
                    {
                        //hack for PCL assembly
                        contentElement = Assembly.Load(new AssemblyName(assemblyFullName).Name).CreateInstance(contentTypeString, true);
                    }

                    // Content must be both designer content and a FrameworkElement; anything else
                    // is dropped without an error.
                    if (contentElement is IDesignerContent && contentElement is FrameworkElement)
                    {
                        FrameworkElement existingContentElementAsDesignerElement = contentElement as FrameworkElement;
                        IDesignerContent existingContentElementAsDesignerContent = contentElement as IDesignerContent;
                        Point existingContentPoint = new Point(element.Left, element.Top);
                        existingContentElementAsDesignerElement.Width = element.Width;
                        // Width and height are set on the content before it is added. Position and
                        // angle are passed to AddElement further down.
                        existingContentElementAsDesignerElement.Height = element.Height;

                        //Is this old image and migration should be done to new image
                        if (element.ImageSource != null && ImageMigrationList != null && ImageMigrationList.ContainsKey(element.ImageSource))
                        {
                            // An element saved with an old image source found as a key here gets
                            // the mapped source, and the diagram element passed in is updated as
                            // well.
                            element.ImageSource = ImageMigrationList[element.ImageSource];
                        }

                        existingContentElementAsDesignerContent.ImageSource = element.ImageSource;

                        // IsAttachedObject records whether a lookup succeeded and decides below
                        // whether the type-specific saved data is restored.
                        Guid attachedObjectID = element.ObjectID;
                        bool IsAttachedObject = false;

                        // Lookup is first by dictionary key, which matches runtime IDs. If that
                        // fails, the values are scanned for an ISerializor whose VersionControlID
                        // equals the saved GUID, which matches diagrams saved with
                        // useVersionControlID. The first match of the scan wins, and if nothing
                        // matches the content stays unattached.
                        if (attachedObjectID != Guid.Empty)
                        {
                            if (objectsToAttach.ContainsKey(attachedObjectID) && objectsToAttach[attachedObjectID] is ISerializor)
                            {
                                existingContentElementAsDesignerContent.AttachedObject = (ISerializor)objectsToAttach[attachedObjectID];
                                IsAttachedObject = true;
                            }
                            else
                            {
                                ISerializor attachedObject = objectsToAttach.Values.Where(objectToAttach =>
                                {
                                    var serializableObjectToAttach = objectToAttach as ISerializor;
                                    if (serializableObjectToAttach != null)
                                    {
                                        if (serializableObjectToAttach.VersionControlID != null)
                                        {
                                            return serializableObjectToAttach.VersionControlID.Value == attachedObjectID;
                                        }
                                    }
                                    return false;
                                }).Select(objectToAttach => (ISerializor)objectToAttach).FirstOrDefault();
                                if (attachedObject != null)
                                {
                                    existingContentElementAsDesignerContent.AttachedObject = attachedObject;
                                    IsAttachedObject = true;
                                }
                            }
                        }

                        // Styling is only restored for DesignerContentControl content; other
                        // content keeps its own defaults.
                        DesignerContentControl existingContentElementAsDesignerContentControl = existingContentElementAsDesignerContent as DesignerContentControl;
                        if (existingContentElementAsDesignerContentControl != null)
                        {
                            // A missing colour string leaves the control's pen colour unchanged.
                            // So does an unparsable one, because the conversion error is
                            // swallowed.
                            if (!string.IsNullOrWhiteSpace(element.PenColor))
                            {
                                // A parsed colour whose four channels are all zero is not applied,
                                // and the control keeps its current colour.
                                try
                                {
                                    //Pen color
                                    Color penColor = (Color)ColorConverter.ConvertFromString(element.PenColor);

                                    //Transparent color would be 0,0,0,0 so exclude it from this exception filter
                                    if (penColor.R > 0 || penColor.G > 0 || penColor.B > 0 || penColor.A > 0)
                                    {
                                        // Notes keep their own pen colour unless
                                        // useSavedDesignerNoteColor is true; every other control
                                        // type takes the saved colour.
                                        if ((existingContentElementAsDesignerContentControl is DesignerNote) == false || ((existingContentElementAsDesignerContentControl is DesignerNote) == true && useSavedDesignerNoteColor == true))
                                        {
                                            existingContentElementAsDesignerContentControl.PenColor = penColor;
                                        }
                                    }
                                }
                                catch (Exception) { }
                            }

                            //Pen thickness
                            existingContentElementAsDesignerContentControl.PenThickness = element.PenThickness;

                            // Follows the same rules as the pen colour, except that notes are not
                            // exempt here: any parsed background colour with a non-zero channel is
                            // applied.
                            if (!string.IsNullOrWhiteSpace(element.BackgroundColor))
                            {
                                try
                                {
                                    //BackgroundColor
                                    Color backgroundColor = (Color)ColorConverter.ConvertFromString(element.BackgroundColor);

                                    //Transparent color would be 0,0,0,0 so exclude it from this exception filter
                                    if (backgroundColor.R > 0 || backgroundColor.G > 0 || backgroundColor.B > 0 || backgroundColor.A > 0)
                                    {
                                        existingContentElementAsDesignerContentControl.BackgroundColor = backgroundColor;
                                    }
                                }
                                catch (Exception) { }
                            }

                            //Font size
                            if (element.FontSize > 0) {  existingContentElementAsDesignerContentControl.FontSize = element.FontSize; }

                            //Font family
                            if (!string.IsNullOrWhiteSpace(element.FontFamily)) { existingContentElementAsDesignerContentControl.FontFamily = new FontFamily(element.FontFamily); }

                            //Font style
                            switch (element.FontStyle)
                            {
                                // The accepted values are the names FontStyle.ToString produces on
                                // save. Any other text, including null, falls back to Normal.
                                case "Italic":  existingContentElementAsDesignerContentControl.FontStyle = FontStyles.Italic; break;
                                case "Oblique": existingContentElementAsDesignerContentControl.FontStyle = FontStyles.Oblique; break;
                                case "Normal":
                                default:        existingContentElementAsDesignerContentControl.FontStyle = FontStyles.Normal; break;
                            }

                            //Font Weight
                            switch (element.FontWeight)
                            {
                                // Only these weight names are recognised. For example, a saved
                                // "Medium" or "Light" is restored as Normal.
                                case "Bold":     existingContentElementAsDesignerContentControl.FontWeight = FontWeights.Bold; break;
                                case "Regular":  existingContentElementAsDesignerContentControl.FontWeight = FontWeights.Regular; break;
                                case "Thin":     existingContentElementAsDesignerContentControl.FontWeight = FontWeights.Thin; break;
                                case "DemiBold": existingContentElementAsDesignerContentControl.FontWeight = FontWeights.DemiBold; break;
                                case "Black":    existingContentElementAsDesignerContentControl.FontWeight = FontWeights.Black; break;
                                case "SemiBold": existingContentElementAsDesignerContentControl.FontWeight = FontWeights.SemiBold; break;
                                case "Normal":
                                default:         existingContentElementAsDesignerContentControl.FontWeight = FontWeights.Normal; break;
                            }
                        }


                        // Content that got an attached object skips this block. Otherwise the data
                        // saved for its specific type is restored instead.
                        if (IsAttachedObject == false)
                        {
                            // A note gets its text back, and also its alignment when the extra XML
                            // holds a textAlignment that parses as a TextAlignment. Malformed XML
                            // is ignored.
                            if (existingContentElementAsDesignerContent as DesignerNote != null)
                            {
                                (existingContentElementAsDesignerContent as DesignerNote).Text = element.Text;

                                if (string.IsNullOrEmpty(element.ExtraData) == false)
                                {
                                    try
                                    {
                                        XElement extraData = XElement.Parse(element.ExtraData);
                                        if (extraData.Attribute("textAlignment") != null)
                                        {
                                            TextAlignment TA;
                                            if (Enum.TryParse<TextAlignment>(extraData.Attribute("textAlignment")?.Value, out TA))
                                            {
                                                (existingContentElementAsDesignerContent as DesignerNote).TextAlignment = TA;
                                            }
                                        }
                                    }
                                    catch { }
                                }

                                // A note always ends up with no attached object.
                                existingContentElementAsDesignerContent.AttachedObject = null;
                            }
                            else if (existingContentElementAsDesignerContent as DesignerImage != null)
                            {
                                // When the image's GUID was not found in objectsToAttach, the item
                                // is loaded from storage through the current client session. It is
                                // assigned only if it turns out to be an ImageContentFile, and its
                                // file attachment is loaded before assignment.
                                if (attachedObjectID != Guid.Empty)
                                {
                                    //Metadata object as hard link has been retrieved and will need to be validated,
                                    //else it will result on error when injecting control flow
                                    ISerializor item = StorageItemHelper.LoadSerializorObject(ClientSessionHelper.CurrentSession, attachedObjectID);

                                    var image = item as ImageContentFile;
                                    if (image != null)
                                    {
                                        StorageItemHelper.LoadFileAttachment(ClientSessionHelper.CurrentSession, item, false);
                                        (existingContentElementAsDesignerContent as DesignerImage).ImageContentFile = image;
                                    }
                                }
                            }
                            else if (existingContentElementAsDesignerContent as DesignerShape != null)
                            {
                                // A shape gets its PathData back from the pathData attribute.
                                // Malformed XML leaves the default geometry in place.
                                if (string.IsNullOrEmpty(element.ExtraData) == false)
                                {
                                    try
                                    {
                                        XElement extraData = XElement.Parse(element.ExtraData);
                                        if (extraData.Attribute("pathData") != null && extraData.Attribute("pathData").Value != null)
                                        {
                                            (existingContentElementAsDesignerContent as DesignerShape).PathData = extraData.Attribute("pathData").Value;
                                        }
                                    }
                                    catch { }
                                }
                            }
                            else
                            {
                                // Other content with no resolved object has its attachment
                                // cleared. When ignoreNullElements is set, the content keeps
                                // whatever attached object it was created with, and the check
                                // below decides whether it is added.
                                if (ignoreNullElements == false)
                                {
                                    existingContentElementAsDesignerContent.AttachedObject = null;
                                }
                            }
                        }

                        //Only add the element if there is something there or if we are including them
                        if (ignoreNullElements == false || (ignoreNullElements == true && existingContentElementAsDesignerContent.AttachedObject != null) || (ignoreNullElements == true && existingContentElementAsDesignerContent as DesignerNote != null) || (ignoreNullElements == true && existingContentElementAsDesignerContent as DesignerShape != null) || (ignoreNullElements == true && existingContentElementAsDesignerContent as DesignerImage != null))
                        {
                            // Reached when ignoreNullElements is false, or when the content has an
                            // attached object or is a note, shape or image. With
                            // ignoreNullElements true, any other content without an attached
                            // object is not added.
                            newElement = designerCanvas.AddElement(existingContentElementAsDesignerContent, existingContentPoint, element.Angle, true);
                            newElement.HasConnectors = existingContentElementAsDesignerContent.SupportsConnectors;
                            // Z-order is restored after adding, so overlapping elements stack as
                            // they were saved.
                            Panel.SetZIndex((UIElement)newElement, element.ZIndex);

                            // ExpandedHeight is only restored when the content is saved as
                            // collapsed.
                            existingContentElementAsDesignerContent.IsCollapsed = element.IsCollapsed;
                            if (existingContentElementAsDesignerContent.IsCollapsed)
                            {
                                existingContentElementAsDesignerContent.ExpandedHeight = element.ExpandedHeight;

                                // Collapsed selection rules aren't fully supported yet.
                                if (existingContentElementAsDesignerContent.AttachedObject is PelneRex.Resonance.SelectionRules.SelectionRule)
                                {
                                    // A collapsed element holding a SelectionRule is pinned to a
                                    // height of 60. Its minimum, maximum and current height, and
                                    // the content's minimum height, are all set to that value.
                                    newElement.MinHeight = 60;
                                    existingContentElementAsDesignerContent.MinHeight = 60;
                                    newElement.Height = 60;
                                    newElement.MaxHeight = 60;
                                }
                            }
                        }
                        
                    }
                }

                // The callback is attached to the last added element only. If no element was
                // added, or the callback is null, nothing is subscribed.
                if (newElement != null && loadedCallback != null)
                {
                    (newElement as FrameworkElement).Loaded += loadedCallback;
                }
            }
            catch (Exception ex)
            {
                // Wraps any failure in the designer exception, with the original exception passed
                // along.
                throw DesignerPelneRexException.FailedToUpdateTheCanvasUsingTheDesignerDiagramObjectProvided(ex);
            }
        }

        /// <summary>
        /// Update a designer canvas with the connections from a diagram object.
        /// </summary>
        public static void UpdateCanvasConnectionsFromDiagram(DesignerCanvas designerCanvas, DesignerDiagram designerDiagram)
        {
            // Must run after UpdateCanvasFromDiagram, because endpoints are found among elements
            // already on the canvas by content ID. A connection is skipped when either ID is empty
            // or either element is not found.
            foreach (DesignerDiagramConnection connection in designerDiagram.Connections)
            {
                try
                {
                    var linkedTo = connection.SinkID;
                    var linkedFrom = connection.SourceID;

                    if (linkedTo != Guid.Empty && linkedFrom != Guid.Empty)
                    {
                        IDesignerElement sourceObject = designerCanvas.ElementFromContentID(linkedFrom);
                        IDesignerElement destinationObject = designerCanvas.ElementFromContentID(linkedTo);

                        if (sourceObject != null && destinationObject != null)
                        {
                            designerCanvas.ForceLinkElements(sourceObject, destinationObject);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The error is logged and then rethrown unchanged, so one failing connection
                    // stops the remaining connections from being linked.
                    Shared.LoggerHelper.HandleException(ex, "Business Error");
                    throw;
                }
            }
        }

        /// <summary>
        /// Check if an object is on the designer canvas.
        /// </summary>
        /// <param name="canvas">The designer canvas to check.</param>
        /// <param name="obj">The object to check whether it is on the designer canvas.</param>
        /// <returns>True if the object is on the designer canvas, false otherwise.</returns>
        public static bool IsOnCanvas(DesignerCanvas canvas, DependencyObject obj)
        {
            try
            {
                var parent = obj;
                // Walks up the visual tree from obj until it reaches the canvas or runs out of
                // parents. For example, a control nested inside an element on the canvas gives
                // true, and a control in another window gives false. VisualTreeHelper.GetParent
                // throws for objects that are not visuals, and that exception is wrapped below.
                while (parent != null && parent != canvas)
                {
                    parent = VisualTreeHelper.GetParent(parent);
                }

                if (parent == canvas)
                {
                    //we are on the canvas, return true
                    return true;
                }
                else
                {
                    //not on the canvas, return false
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw DesignerPelneRexException.FailedToDetermineIfTheObjectIsOnTheDesignerCanvasProvided(ex);
            }
        }

        /// <summary>
        /// Copy an image of a designer canvas to clipboard
        /// </summary>
        public static void CopyDesignerCanvasImageToClipboard(DesignerDiagram designerDiagram, ObjectCollection objectsToAttach, OnUpdateCanvasBeforeCreateImage onUpdateCanvasBeforeCreateImageHandler, Size clipSize = default(Size))
        {
            try
            {
                // The wait cursor stays on for the whole copy and is cleared in finally, even when
                // copying fails.
                Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                // A fresh offscreen canvas is built, so the canvas the user is editing is not
                // touched.
                DesignerCanvas designerCanvas = new DesignerCanvas();

                // Casting null to RoutedEventHandler selects the first overload, so
                // ignoreNullElements is false here.
                DesignerDiagramHelper.UpdateCanvasFromDiagram(designerCanvas, designerDiagram, objectsToAttach, (RoutedEventHandler)null, false);
				
                // The handler can adjust the rebuilt canvas before it is sized and before
                // connections are added.
                if (onUpdateCanvasBeforeCreateImageHandler != null) {
                    onUpdateCanvasBeforeCreateImageHandler(designerCanvas); }

                // Set width and height of canvas based off of max position of contained objects
                if (designerCanvas.DesignerElements.Count > 0)
                {
                    // Canvas size is the furthest right and bottom edge plus a margin of 20. For
                    // example, elements with Left 100 and Width 150 and with Left 300 and Width 80
                    // give a width of max(270, 400) = 400.
                    double newWidth = designerCanvas.DesignerElements.Cast<ContentControl>().Select((element) => Canvas.GetLeft(element) + element.Width + 20).Max();
                    double newHeight = designerCanvas.DesignerElements.Cast<ContentControl>().Select((element) => Canvas.GetTop(element) + element.Height + 20).Max();
                    designerCanvas.Width = newWidth;
                    designerCanvas.Height = newHeight;
                    // Measure and Arrange at the new size give the elements a layout before
                    // NormalizeElementPositions runs.
                    designerCanvas.Measure(new System.Windows.Size(designerCanvas.Width, designerCanvas.Height));
                    designerCanvas.Arrange(new Rect(new System.Windows.Size(designerCanvas.Width, designerCanvas.Height)));
                }

                // UpdateLayout completes any pending layout before element positions are
                // normalised.
                designerCanvas.UpdateLayout();
                designerCanvas.NormalizeElementPositions();

                // Connections are linked only now, after the elements exist and their positions
                // have been normalised.
                DesignerDiagramHelper.UpdateCanvasConnectionsFromDiagram(designerCanvas, designerDiagram);

                // Update size again due to the element not being normalised yet
                {
                    double newWidth = designerCanvas.DesignerElements.Cast<ContentControl>().Select((element) => Canvas.GetLeft(element) + element.Width + 20).Max();
                    double newHeight = designerCanvas.DesignerElements.Cast<ContentControl>().Select((element) => Canvas.GetTop(element) + element.Height + 20).Max();
                    designerCanvas.Width = newWidth;
                    designerCanvas.Height = newHeight;
                    designerCanvas.Measure(new System.Windows.Size(designerCanvas.Width, designerCanvas.Height));
                    designerCanvas.Arrange(new Rect(new System.Windows.Size(designerCanvas.Width, designerCanvas.Height)));
                }

                // The canvas is scaled uniformly by the DPI factor. For example, a factor of 1.5
                // makes a 400 wide canvas lay out 600 wide for the copy.
                var scaleFactor = AeroGlassHelper.GetDPIFactor();
                designerCanvas.LayoutTransform = new ScaleTransform { ScaleX = scaleFactor, ScaleY = scaleFactor };
                designerCanvas.UpdateLayout();

                // The image background comes from the application resource CanvasBackgroundBrush.
                // When clipSize is not supplied, it is the default Size.
                UIHelper.CopyUIElementToClipboard(designerCanvas, System.Windows.Application.Current.FindResource("CanvasBackgroundBrush") as System.Windows.Media.Brush, true, clipSize, System.Windows.Media.Stretch.None, System.Windows.Media.AlignmentX.Left, true);
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a user-facing designer exception, with the original
                // exception passed along.
                throw DesignerUserException.FailedToCopyDesignerCanvasToClipboardAsImage(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Signature of the hook that CopyDesignerCanvasImageToClipboard calls with its offscreen
        /// canvas once the elements are rebuilt.
        /// </summary>
        public delegate void OnUpdateCanvasBeforeCreateImage(DesignerCanvas designerCanvas);
    }
}
