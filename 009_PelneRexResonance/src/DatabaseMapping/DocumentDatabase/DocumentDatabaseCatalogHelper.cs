/*
 * Describes, as fixed ids and names, the collections and documents written to a document database,
 * and builds catalog trees from them. CreateVanillaOfferHistoryDoc makes a root with no path and
 * hangs six embedded documents under it. CreateDocument builds each embedded document and gives
 * each element the path "document.element"; Attach then links the document and its elements to the
 * root. The realtime collections use shared element objects built once when the class initializes,
 * and RealtimeDefinition returns each collection's catalog as JSON inside a
 * DocumentDatabaseDefinition.
 */
using Newtonsoft.Json;
using PelneRex.Resonance.DatabaseObjects;
using System;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    /// <summary>
    /// The fixed catalog of the documents the process writes into a document database: the
    /// names of its collections, the embedded documents of an offer history document (channel
    /// executions, audience selections, states, suppressions, model scores, audience splits)
    /// and their elements, each with the id the catalog knows it by and the name it is stored
    /// under. Elements of an embedded document have the path "&lt;document&gt;.&lt;element&gt;".
    /// </summary>
    public static class DocumentDatabaseCatalogHelper
    {
        #region Collections

        /// <summary>
        /// Plain collection names. The realtime pages and realtime decisions names also become both
        /// the Name and the CollectionName of the definitions built further down.
        /// </summary>
        public const string CollectionPelneRexWebForms = "PelneRexWebForms";
        public const string CollectionPelneRexRealtimeVisitors = "PelneRexRealtimeVisitors";
        public const string CollectionPelneRexRealtimePages = "PelneRexRealtimePages";
        public const string CollectionPelneRexRealtimeOffers = "PelneRexRealtimeOffers";
        public const string CollectionPelneRexRealtimeGoals = "PelneRexRealtimeGoals";
        public const string CollectionPelneRexRealtimeDecisions = "PelneRexRealtimeDecisions";

        #endregion

        #region Embedded documents of an offer history document

        /// <summary>
        /// Each embedded document pairs a Guid id with the name it is stored under.
        /// CreateVanillaOfferHistoryDoc passes both to CreateDocument, which uses the name as the
        /// document's PathName and as the prefix of its elements' paths.
        /// </summary>
        public static readonly Guid DocPelneRexChannelExecution = new Guid("d0c00000-0000-0000-0000-000000000001");
        public const string DocPelneRexChannelExecution_Name = "ChannelExecutions";

        public static readonly Guid DocPelneRexAudienceSelection = new Guid("d0c00000-0000-0000-0000-000000000002");
        public const string DocPelneRexAudienceSelection_Name = "AudienceSelection";

        /// <summary>
        /// The states document is built by the public CreateOfferHistoryStatesDocument, so it can
        /// also be made on its own, without being attached to a root.
        /// </summary>
        public static readonly Guid DocOfferHistoryStates_ID = new Guid("d0c00000-0000-0000-0000-000000000003");
        public const string DocOfferHistoryStates_Name = "States";

        public static readonly Guid Doc_Suppression_ID = new Guid("d0c00000-0000-0000-0000-000000000004");
        public const string Doc_Suppression_Name = "Suppressions";

        /// <summary>
        /// The model score document's only element is stored under the literal name "Score", which
        /// gives the path "ModelScore.Score".
        /// </summary>
        public static readonly Guid Doc_ModelScore_ID = new Guid("d0c00000-0000-0000-0000-000000000005");
        public const string Doc_ModelScore_Name = "ModelScore";

        /// <summary>
        /// The audience split document is catalogued with no elements, so it appears as an embedded
        /// node with the path "AudienceSplit" and nothing under it.
        /// </summary>
        public static readonly Guid Doc_AudienceSplit_ID = new Guid("d0c00000-0000-0000-0000-000000000006");
        public const string Doc_AudienceSplit_Name = "AudienceSplit";

        #endregion

        #region Elements of a channel execution

        /// <summary>
        /// Channel execution elements are stored under "ChannelExecutions", so this one has the
        /// path "ChannelExecutions.ChannelExecutionID". Data types are not set here but in
        /// CreateVanillaOfferHistoryDoc.
        /// </summary>
        public static readonly Guid ElemChannelExecutionID = new Guid("e1e00000-0000-0000-0000-000000000001");
        public const string ElemChannelExecutionID_Name = "ChannelExecutionID";

        public static readonly Guid ElemChannelExecutionRPContactID = new Guid("e1e00000-0000-0000-0000-000000000002");
        public const string ElemChannelExecutionRPContactID_Name = "RPContactID";

        public static readonly Guid ElemChannelExecutionOfferTemplateInstance = new Guid("e1e00000-0000-0000-0000-000000000003");
        public const string ElemChannelExecutionOfferTemplateInstance_Name = "OfferTemplateInstance";

        /// <summary>
        /// The field names of this id and its name differ in prefix. Only the tuple in
        /// CreateVanillaOfferHistoryDoc puts the two together.
        /// </summary>
        public static readonly Guid ElemChExWorkflowAssociationInstanceID = new Guid("e1e00000-0000-0000-0000-000000000004");
        public const string ElemWorkflowAssociationInstanceID_Name = "WorkflowAssociationInstanceID";

        public static readonly Guid ElemChannelExecutionActivityID = new Guid("e1e00000-0000-0000-0000-000000000005");
        public const string ElemChannelExecutionActivityID_Name = "ActivityID";

        public static readonly Guid ElemChannelExecutionDate = new Guid("e1e00000-0000-0000-0000-000000000006");
        public const string ElemChannelExecutionDate_Name = "ChannelExecutionDate";

        public static readonly Guid ElemChannelExecutionIsSelected = new Guid("e1e00000-0000-0000-0000-000000000007");
        public const string ElemChannelExecutionIsSelected_Name = "IsSelected";

        public static readonly Guid ElemChannelExecutionSelID = new Guid("e1e00000-0000-0000-0000-000000000008");
        public const string ElemChannelExecutionSelID_Name = "SelectionID";

        /// <summary>
        /// Offer channel is the last element added to the channel execution document, with the
        /// string type.
        /// </summary>
        public static readonly Guid Elem_OH_OfferChannel_ID = new Guid("e1e00000-0000-0000-0000-000000000009");
        public const string Elem_OH_OfferChannel_Name = "OfferChannel";

        public const string Elem_OH_Activity_Name = "Activity";

        /// <summary>The address (contact) key a channel execution was sent to.</summary>
        public const string Elem_OH_AddressKey_Name = "AddressKey";

        #endregion

        #region Elements of an audience selection

        /// <summary>
        /// Audience selection elements get paths such as "AudienceSelection.AudienceID" and
        /// "AudienceSelection.AudienceOutputDate".
        /// </summary>
        public static readonly Guid ElemAudienceID = new Guid("e1e00000-0000-0000-0000-000000000011");
        public const string ElemAudienceID_Name = "AudienceID";

        public static readonly Guid ElemOutputName = new Guid("e1e00000-0000-0000-0000-000000000012");
        public const string ElemOutputName_Name = "OutputName";

        public static readonly Guid ElemAudienceOutputDate = new Guid("e1e00000-0000-0000-0000-000000000013");
        public const string ElemAudienceOutputDate_Name = "AudienceOutputDate";

        #endregion

        #region Elements of a state

        /// <summary>
        /// State element names such as "Name" and "Timestamp" also occur under suppressions. They
        /// need to be unique only within their document, because the path keeps them apart:
        /// "States.Name" and "Suppressions.Name".
        /// </summary>
        public static readonly Guid Elem_State_Name_ID = new Guid("e1e00000-0000-0000-0000-000000000021");
        public const string Elem_State_Name_Name = "Name";

        public static readonly Guid Elem_State_Detail_ID = new Guid("e1e00000-0000-0000-0000-000000000022");
        public const string Elem_State_Detail_Name = "Detail";

        public static readonly Guid Elem_State_Timestamp_ID = new Guid("e1e00000-0000-0000-0000-000000000023");
        public const string Elem_State_Timestamp_Name = "Timestamp";

        public static readonly Guid Elem_State_Value_ID = new Guid("e1e00000-0000-0000-0000-000000000024");
        public const string Elem_State_Value_Name = "Value";

        #endregion

        #region Elements of a suppression and a model score

        /// <summary>
        /// This is the only suppression element with an id, and the only one placed in the catalog,
        /// with the path "Suppressions.Name".
        /// </summary>
        public static readonly Guid Elem_Suppression_Name_ID = new Guid("e1e00000-0000-0000-0000-000000000031");
        public const string Elem_Suppression_Name_Name = "Name";
        public const string Elem_Suppression_Reason_Name = "Reason";
        public const string Elem_Suppression_CHEX_Name = "ChannelExecutionID";
        public const string Elem_Suppression_TS_Name = "Timestamp";

        /// <summary>The score of a model prediction, stored under the prediction's score column.</summary>
        public static readonly Guid Elem_ModelScore_ID = new Guid("e1e00000-0000-0000-0000-000000000041");

        #endregion

        #region Realtime collections

        /// <summary>
        /// The realtime elements are built once, in textual order, while the class initializes.
        /// They are top-level fields, so PathName is the bare name with no document prefix. The
        /// same objects are reused by every realtime definition: VisitorID and PageInstanceID
        /// appear in both the pages and the decisions definitions.
        /// </summary>
        public static readonly DocumentElement Elem_Realtime_VisitorID = RealtimeElement("e1e00000-0000-0000-0000-000000000051", "VisitorID", ColumnDataType.String);
        public static readonly DocumentElement Elem_Realtime_VisitDate = RealtimeElement("e1e00000-0000-0000-0000-000000000052", "VisitDate", ColumnDataType.DateTime);
        public static readonly DocumentElement Elem_Realtime_PageName = RealtimeElement("e1e00000-0000-0000-0000-000000000053", "PageName", ColumnDataType.String);
        public static readonly DocumentElement Elem_Realtime_PageInstanceID = RealtimeElement("e1e00000-0000-0000-0000-000000000054", "PageInstanceID", ColumnDataType.Integer);
        public static readonly DocumentElement Elem_Realtime_ContentID = RealtimeElement("e1e00000-0000-0000-0000-000000000055", "ContentID", ColumnDataType.String);
        public static readonly DocumentElement Elem_Realtime_DecisionResult = RealtimeElement("e1e00000-0000-0000-0000-000000000056", "DecisionResult", ColumnDataType.String);
        public static readonly DocumentElement Elem_Realtime_DecisionContent = RealtimeElement("e1e00000-0000-0000-0000-000000000057", "DecisionContent", ColumnDataType.String);
        public static readonly DocumentElement Elem_Realtime_DecisionDate = RealtimeElement("e1e00000-0000-0000-0000-000000000058", "DecisionDate", ColumnDataType.DateTime);

        /// <summary>
        /// Each id serves as both the catalog's Id and the definition's ID.
        /// </summary>
        private static readonly Guid RealtimePagesDefinitionID = new Guid("d0c00000-0000-0000-0000-000000000051");
        private static readonly Guid RealtimeDecisionsDefinitionID = new Guid("d0c00000-0000-0000-0000-000000000052");

        #endregion

        #region Methods

        /// <summary>
        /// The catalog of an offer history collection with nothing of its own yet: a root
        /// document (the definition's id and name) holding the embedded documents the process
        /// writes (channel executions, audience selections, states, suppressions, model scores
        /// and audience splits). Callers add the unique key and the meta data elements.
        /// </summary>
        public static DocumentDatabaseObject CreateVanillaOfferHistoryDoc(string name, Guid id, string collectionName)
        {
            // The root takes the collection as its Name and the caller's name as its DisplayName.
            // Its empty PathName adds no prefix to the paths below it. Its own ParentObject and
            // RootObject are not set here.
            var root = new DocumentDatabaseObject
            {
                Id = id,
                Name = collectionName,
                DisplayName = name,
                PathName = string.Empty
            };

            // The order of these calls sets the order of EmbeddedObjects: channel executions,
            // audience selection, states, suppressions, model score, audience split.
            AddEmbedded(root, DocPelneRexChannelExecution, DocPelneRexChannelExecution_Name,
                (ElemChannelExecutionID, ElemChannelExecutionID_Name, ColumnDataType.Integer),
                (ElemChannelExecutionRPContactID, ElemChannelExecutionRPContactID_Name, ColumnDataType.String),
                (ElemChannelExecutionOfferTemplateInstance, ElemChannelExecutionOfferTemplateInstance_Name, ColumnDataType.Integer),
                (ElemChExWorkflowAssociationInstanceID, ElemWorkflowAssociationInstanceID_Name, ColumnDataType.Integer),
                (ElemChannelExecutionActivityID, ElemChannelExecutionActivityID_Name, ColumnDataType.String),
                (ElemChannelExecutionDate, ElemChannelExecutionDate_Name, ColumnDataType.DateTime),
                (ElemChannelExecutionIsSelected, ElemChannelExecutionIsSelected_Name, ColumnDataType.Bool),
                (ElemChannelExecutionSelID, ElemChannelExecutionSelID_Name, ColumnDataType.String),
                (Elem_OH_OfferChannel_ID, Elem_OH_OfferChannel_Name, ColumnDataType.String));
            AddEmbedded(root, DocPelneRexAudienceSelection, DocPelneRexAudienceSelection_Name,
                (ElemAudienceID, ElemAudienceID_Name, ColumnDataType.Integer),
                (ElemOutputName, ElemOutputName_Name, ColumnDataType.String),
                (ElemAudienceOutputDate, ElemAudienceOutputDate_Name, ColumnDataType.DateTime));
            // States are built by the public method and then attached exactly as AddEmbedded
            // would, so the states document looks the same whether it is built alone or inside the
            // root.
            root.EmbeddedObjects.Add(Attach(CreateOfferHistoryStatesDocument(), root));
            AddEmbedded(root, Doc_Suppression_ID, Doc_Suppression_Name,
                (Elem_Suppression_Name_ID, Elem_Suppression_Name_Name, ColumnDataType.String));
            AddEmbedded(root, Doc_ModelScore_ID, Doc_ModelScore_Name,
                (Elem_ModelScore_ID, "Score", ColumnDataType.Decimal));
            // With no tuples, the params array is empty, so CreateDocument returns a document that
            // has no elements.
            AddEmbedded(root, Doc_AudienceSplit_ID, Doc_AudienceSplit_Name);
            return root;
        }

        /// <summary>The states array of an offer history document (name, detail, timestamp, value of each state).</summary>
        public static DocumentDatabaseObject CreateOfferHistoryStatesDocument()
        {
            // Gives the paths "States.Name", "States.Detail", "States.Timestamp" and
            // "States.Value". The result is not attached to any root: its ParentObject and
            // RootObject stay unset until Attach is called.
            return CreateDocument(DocOfferHistoryStates_ID, DocOfferHistoryStates_Name,
                (Elem_State_Name_ID, Elem_State_Name_Name, ColumnDataType.String),
                (Elem_State_Detail_ID, Elem_State_Detail_Name, ColumnDataType.String),
                (Elem_State_Timestamp_ID, Elem_State_Timestamp_Name, ColumnDataType.DateTime),
                (Elem_State_Value_ID, Elem_State_Value_Name, ColumnDataType.Decimal));
        }

        /// <summary>The definition of the realtime pages collection (one document a page visit).</summary>
        public static DocumentDatabaseDefinition GetRealtimeLandingPageDocumentDefinition()
        {
            // Pages documents carry the visitor, page name, page instance and visit date, and are
            // looked up by VisitorID.
            return RealtimeDefinition(RealtimePagesDefinitionID, CollectionPelneRexRealtimePages,
                Elem_Realtime_VisitorID, Elem_Realtime_PageName, Elem_Realtime_PageInstanceID, Elem_Realtime_VisitDate);
        }

        /// <summary>The definition of the realtime decisions collection (one document a decision made for a visitor).</summary>
        public static DocumentDatabaseDefinition GetRealtimeDecisionsDocumentDefinition()
        {
            // Decisions reuse the same VisitorID and PageInstanceID element objects as the pages
            // definition, and likewise use VisitorID as the lookup key.
            return RealtimeDefinition(RealtimeDecisionsDefinitionID, CollectionPelneRexRealtimeDecisions,
                Elem_Realtime_VisitorID, Elem_Realtime_ContentID, Elem_Realtime_DecisionResult, Elem_Realtime_DecisionContent, Elem_Realtime_DecisionDate, Elem_Realtime_PageInstanceID);
        }

        /// <summary>
        /// Builds a flat catalog with no embedded documents, adds the shared elements by reference,
        /// and stores the catalog only as serialized JSON. A definition that has already been
        /// returned therefore keeps its JSON, even if a shared element is changed later. The next
        /// definition built would serialize the changed element.
        /// </summary>
        private static DocumentDatabaseDefinition RealtimeDefinition(Guid id, string collectionName, params DocumentElement[] elements)
        {
            var catalog = new DocumentDatabaseObject { Id = id, Name = collectionName, DisplayName = collectionName, PathName = string.Empty };
            foreach (var element in elements)
            {
                catalog.Elements.Add(element);
            }
            // Both realtime definitions use the VisitorID element's name as the lookup key. ID,
            // Name and CollectionName repeat the values the catalog was given.
            return new DocumentDatabaseDefinition
            {
                ID = id,
                Name = collectionName,
                CollectionName = collectionName,
                LookupKey = Elem_Realtime_VisitorID.Name!,
                JSONDocumentDefinition = JsonConvert.SerializeObject(catalog)
            };
        }

        /// <summary>
        /// new Guid(string) throws FormatException on a malformed string. Because this runs from
        /// static initializers, such an error would surface as a TypeInitializationException the
        /// first time the class is used.
        /// </summary>
        private static DocumentElement RealtimeElement(string id, string name, ColumnDataType dataType)
        {
            return new DocumentElement { Id = new Guid(id), Name = name, DisplayName = name, PathName = name, DataType = dataType };
        }

        private static void AddEmbedded(DocumentDatabaseObject root, Guid id, string name, params (Guid Id, string Name, ColumnDataType DataType)[] elements)
        {
            // Creates the document with its elements first, then attaches it, so the elements
            // exist before Attach sets their RootObject.
            root.EmbeddedObjects.Add(Attach(CreateDocument(id, name, elements), root));
        }

        private static DocumentDatabaseObject CreateDocument(Guid id, string name, params (Guid Id, string Name, ColumnDataType DataType)[] elements)
        {
            // A document's PathName is its stored name; CreateDocument builds each element's path
            // on top of it.
            var document = new DocumentDatabaseObject { Id = id, Name = name, DisplayName = name, PathName = name };
            foreach (var (elementId, elementName, dataType) in elements)
            {
                // Each element's ParentObject is set to its document here; its RootObject is left
                // for Attach. For example, the name "AudienceSelection" and the element
                // "OutputName" give the path "AudienceSelection.OutputName".
                document.Elements.Add(new DocumentElement
                {
                    Id = elementId,
                    Name = elementName,
                    DisplayName = elementName,
                    PathName = name + "." + elementName,
                    DataType = dataType,
                    ParentObject = document
                });
            }
            return document;
        }

        /// <summary>Hangs an embedded document (and its elements) under the root document.</summary>
        private static DocumentDatabaseObject Attach(DocumentDatabaseObject document, DocumentDatabaseObject root)
        {
            // The document gets the root as both its parent and its root, because embedded
            // documents sit directly under the root.
            document.ParentObject = root;
            document.RootObject = root;
            // Only elements present at this point get a RootObject, so elements added after Attach
            // would lack one. Each element's ParentObject stays the embedded document.
            foreach (var element in document.Elements)
            {
                element.RootObject = root;
            }
            return document;
        }

        #endregion
    }
}
