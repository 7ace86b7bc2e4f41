/*
 * Builds the exceptions that page-level client code raises, one static factory per failure, each
 * returning a new PagePelneRexException instead of throwing it. Each factory reads its user-facing
 * text from the PelneRexExceptions.Page resource class. When it is given a caught exception, it
 * wraps it. It then stamps the object with a code and with the group, file and key that identify
 * its resource entry. When that resource class's Culture is not the invariant one, the same entry
 * is read again in the invariant culture and stored beside the localized text. AddMetadata runs
 * last, and the caller throws what comes back; apart from the static resource class and its
 * Culture, the factories share no state.
 */
using System;
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    public partial class PagePelneRexException : PelneRexException
    {
        /// <summary>
        /// Every factory in this class repeats the same pattern. The code "Client-Page-69296AE1" is
        /// written twice: once in this attribute and once in ExceptionCode below. Both copies must
        /// match, or a display lookup by the attribute will not find the code that the thrown
        /// object carries. The second attribute argument is the code's suffix, the third and fourth
        /// are the group and file name, and the fifth is the resource key. Renaming any of them
        /// means editing both places.
        /// </summary>
        [ExceptionDisplay("Client-Page-69296AE1", "69296AE1", "Client", "Page", "FailedToDetermineIfEngagementActivitysAssociationIsValidAtRuntime", "PagePelneRexException")]
        public static PagePelneRexException FailedToDetermineIfEngagementActivitysAssociationIsValidAtRuntime(Exception exception)
        {
            // The message comes from the generated resource property, so it is in whatever
            // language that class is currently set to. This is the text the user sees.
            var rawMessage = PelneRexExceptions.Page.FailedToDetermineIfEngagementActivitysAssociationIsValidAtRuntime;
            // The caught exception is passed on as the inner exception, so the original failure
            // and its stack stay attached for support.
            var exceptionObject = new PagePelneRexException(rawMessage, exception)
            {
                ExceptionCode = "Client-Page-69296AE1",
                ResourceKey = "FailedToDetermineIfEngagementActivitysAssociationIsValidAtRuntime",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // The second message is only needed when the active culture is not the invariant one.
            // Otherwise InvariantMessage stays unset, so readers of that property must allow for
            // it being empty.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The lookup is by key name, so a typo here is not caught at compile time. The "!"
                // only silences the nullable warning, and a missing key still gives null at run
                // time.
                exceptionObject.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToDetermineIfEngagementActivitysAssociationIsValidAtRuntime", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // Metadata is attached last, after every property has been set, so it sees the
            // finished code and messages. The object is returned rather than thrown, so the caller
            // writes "throw" at the call site.
            return exceptionObject.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Same pattern as the first factory. The attribute code and ExceptionCode must stay
        /// identical.
        /// </summary>
        [ExceptionDisplay("Client-Page-1B1B6937", "1B1B6937", "Client", "Page", "FailedToDetermineIfTheStorageItemProvidedIsContainedWithinThisPage", "PagePelneRexException")]
        public static PagePelneRexException FailedToDetermineIfTheStorageItemProvidedIsContainedWithinThisPage(Exception exception)
        {
            // This property getter and the GetString key further down must name the same resource
            // entry. The compiler checks the property, but a wrong string key only shows up at run
            // time as a missing text.
            var rawMessage = PelneRexExceptions.Page.FailedToDetermineIfTheStorageItemProvidedIsContainedWithinThisPage;
            // Object initializer values are assigned after the constructor returns, so the
            // constructor itself sees only the message and the inner exception, never the code or
            // resource names.
            var exceptionObject = new PagePelneRexException(rawMessage, exception)
            {
                ExceptionCode = "Client-Page-1B1B6937",
                ResourceKey = "FailedToDetermineIfTheStorageItemProvidedIsContainedWithinThisPage",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // This reads the same static Culture that the property above used, so the localized
            // and invariant texts both follow one setting on PelneRexExceptions.Page.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToDetermineIfTheStorageItemProvidedIsContainedWithinThisPage", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // The type argument is this class, and the factory's declared return type is
            // PagePelneRexException, so the value AddMetadata hands back is what reaches the
            // caller.
            return exceptionObject.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Close in meaning to the factory above, but it has its own key and code, so the two are
        /// kept apart.
        /// </summary>
        [ExceptionDisplay("Client-Page-9C8AF347", "9C8AF347", "Client", "Page", "FailedToDetermineIfThisPageContainsStorageItemProvided", "PagePelneRexException")]
        public static PagePelneRexException FailedToDetermineIfThisPageContainsStorageItemProvided(Exception exception)
        {
            var rawMessage = PelneRexExceptions.Page.FailedToDetermineIfThisPageContainsStorageItemProvided;
            // The code joins the prefix "Client-Page-" with the attribute's suffix argument. For
            // example, "Client-Page-" + "9C8AF347" gives "Client-Page-9C8AF347", the string set
            // next.
            var exceptionObject = new PagePelneRexException(rawMessage, exception)
            {
                ExceptionCode = "Client-Page-9C8AF347",
                ResourceKey = "FailedToDetermineIfThisPageContainsStorageItemProvided",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // This check decides only whether InvariantMessage is filled in. The localized text
            // above is read and stored either way.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToDetermineIfThisPageContainsStorageItemProvided", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exceptionObject.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// One code per designer lets support tell which designer lost its file context.
        /// </summary>
        [ExceptionDisplay("Client-Page-21F6ACD2", "21F6ACD2", "Client", "Page", "FailedToDetermineWhatCurrentFileContextIsWithinMessageListDesigner", "PagePelneRexException")]
        public static PagePelneRexException FailedToDetermineWhatCurrentFileContextIsWithinMessageListDesigner(Exception exception)
        {
            // This key and the four after it differ only in the designer named at the end. Each
            // has its own resource entry and its own code, so a report shows which designer was
            // involved.
            var rawMessage = PelneRexExceptions.Page.FailedToDetermineWhatCurrentFileContextIsWithinMessageListDesigner;
            var exceptionObject = new PagePelneRexException(rawMessage, exception)
            {
                ExceptionCode = "Client-Page-21F6ACD2",
                ResourceKey = "FailedToDetermineWhatCurrentFileContextIsWithinMessageListDesigner",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToDetermineWhatCurrentFileContextIsWithinMessageListDesigner", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // Because the object is returned and not thrown here, the runtime records its stack
            // trace where the caller throws it, not inside this factory.
            return exceptionObject.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The sixth attribute argument repeats the class name, PagePelneRexException, in every
        /// factory here. A factory copied into another exception class needs that argument changed
        /// along with the other five.
        /// </summary>
        [ExceptionDisplay("Client-Page-AA5974A9", "AA5974A9", "Client", "Page", "FailedToDetermineWhatCurrentFileContextIsWithinMetricDesigner", "PagePelneRexException")]
        public static PagePelneRexException FailedToDetermineWhatCurrentFileContextIsWithinMetricDesigner(Exception exception)
        {
            // This is the metric designer case of the file context group and runs the same steps
            // as the message list designer factory above.
            var rawMessage = PelneRexExceptions.Page.FailedToDetermineWhatCurrentFileContextIsWithinMetricDesigner;
            // ResourceFileName "Page" matches the PelneRexExceptions.Page class that both messages
            // are read from. ResourceGroupName "Client" matches the first part of the code,
            // "Client-Page-AA5974A9".
            var exceptionObject = new PagePelneRexException(rawMessage, exception)
            {
                ExceptionCode = "Client-Page-AA5974A9",
                ResourceKey = "FailedToDetermineWhatCurrentFileContextIsWithinMetricDesigner",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToDetermineWhatCurrentFileContextIsWithinMetricDesigner", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // Nothing in this factory can fail on its own input. The only run-time dependencies
            // are the resource lookups and whatever AddMetadata does.
            return exceptionObject.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The suffix "400FEEC5" appears as the second argument and again as the tail of the first,
        /// so changing one copy alone leaves the attribute inconsistent with itself.
        /// </summary>
        [ExceptionDisplay("Client-Page-400FEEC5", "400FEEC5", "Client", "Page", "FailedToDetermineWhatCurrentFileContextIsWithinPlanSchedulePage", "PagePelneRexException")]
        public static PagePelneRexException FailedToDetermineWhatCurrentFileContextIsWithinPlanSchedulePage(Exception exception)
        {
            // This key names a page rather than a designer, but it lives in the same Page resource
            // file and follows the same steps as its neighbours.
            var rawMessage = PelneRexExceptions.Page.FailedToDetermineWhatCurrentFileContextIsWithinPlanSchedulePage;
            var exceptionObject = new PagePelneRexException(rawMessage, exception)
            {
                ExceptionCode = "Client-Page-400FEEC5",
                ResourceKey = "FailedToDetermineWhatCurrentFileContextIsWithinPlanSchedulePage",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToDetermineWhatCurrentFileContextIsWithinPlanSchedulePage", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exceptionObject.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The realtime decision designer appears twice in this file. This entry is for a lost file
        /// context with a caught exception, and a parameterless one further down covers a missing
        /// panel element.
        /// </summary>
        [ExceptionDisplay("Client-Page-7F540E0A", "7F540E0A", "Client", "Page", "FailedToDetermineWhatCurrentFileContextIsWithinRealtimeDecisionDesigner", "PagePelneRexException")]
        public static PagePelneRexException FailedToDetermineWhatCurrentFileContextIsWithinRealtimeDecisionDesigner(Exception exception)
        {
            var rawMessage = PelneRexExceptions.Page.FailedToDetermineWhatCurrentFileContextIsWithinRealtimeDecisionDesigner;
            var exceptionObject = new PagePelneRexException(rawMessage, exception)
            {
                ExceptionCode = "Client-Page-7F540E0A",
                ResourceKey = "FailedToDetermineWhatCurrentFileContextIsWithinRealtimeDecisionDesigner",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // GetString with CultureInfo.InvariantCulture reads the neutral resources, which
                // are the entries the resource manager falls back to when no culture-specific file
                // matches.
                exceptionObject.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToDetermineWhatCurrentFileContextIsWithinRealtimeDecisionDesigner", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exceptionObject.AddMetadata<PagePelneRexException>();
        }

        [ExceptionDisplay("Client-Page-56AF93FF", "56AF93FF", "Client", "Page", "FailedToDetermineWhatCurrentFileContextIsWithinRuleDesigner", "PagePelneRexException")]
        public static PagePelneRexException FailedToDetermineWhatCurrentFileContextIsWithinRuleDesigner(Exception exception)
        {
            // This is the last of the five file context factories in the Determine group. Each one
            // differs from the others only in key, code and attribute.
            var rawMessage = PelneRexExceptions.Page.FailedToDetermineWhatCurrentFileContextIsWithinRuleDesigner;
            var exceptionObject = new PagePelneRexException(rawMessage, exception)
            {
                ExceptionCode = "Client-Page-56AF93FF",
                ResourceKey = "FailedToDetermineWhatCurrentFileContextIsWithinRuleDesigner",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToDetermineWhatCurrentFileContextIsWithinRuleDesigner", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // The result is typed as PagePelneRexException, so callers can catch this class
            // specifically or catch the PelneRexException base it derives from.
            return exceptionObject.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Same pattern. Keep the attribute, ExceptionCode and ResourceKey in step.
        /// </summary>
        [ExceptionDisplay("Client-Page-BD6C3A28", "BD6C3A28", "Client", "Page", "FailedToDownloadFile", "PagePelneRexException")]
        public static PagePelneRexException FailedToDownloadFile(Exception exception)
        {
            // The factory does not inspect the exception it receives. Whatever was caught is
            // passed as is to the constructor, and so is a null argument, since no check is made
            // here.
            var rawMessage = PelneRexExceptions.Page.FailedToDownloadFile;
            // ExceptionCode is a constant string with no culture lookup, so it stays the same
            // whichever language the two messages are in.
            var exceptionObject = new PagePelneRexException(rawMessage, exception)
            {
                ExceptionCode = "Client-Page-BD6C3A28",
                ResourceKey = "FailedToDownloadFile",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToDownloadFile", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exceptionObject.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Same pattern. Keep the attribute, ExceptionCode and ResourceKey in step.
        /// </summary>
        [ExceptionDisplay("Client-Page-66020F90", "66020F90", "Client", "Page", "FailedToDropDataProjectTable", "PagePelneRexException")]
        public static PagePelneRexException FailedToDropDataProjectTable(Exception exception)
        {
            // Dropping a data project table gets its own key and code, separate from the file
            // download failure above, even though both factories take the same kind of argument.
            var rawMessage = PelneRexExceptions.Page.FailedToDropDataProjectTable;
            // Every call builds a new object, so two failures never share one exception instance
            // or its property values.
            var exceptionObject = new PagePelneRexException(rawMessage, exception)
            {
                ExceptionCode = "Client-Page-66020F90",
                ResourceKey = "FailedToDropDataProjectTable",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToDropDataProjectTable", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // AddMetadata is called on every path, whether or not the culture branch ran, so the
            // object always leaves this factory with its metadata attached.
            return exceptionObject.AddMetadata<PagePelneRexException>();
        }

        [ExceptionDisplay("Client-Page-69D61A6F", "69D61A6F", "Client", "Page", "FailedToEditSelectedReport", "PagePelneRexException")]
        public static PagePelneRexException FailedToEditSelectedReport(Exception exception)
        {
            // The selected report case uses the same steps as the layout column and layout row
            // factories that follow.
            var rawMessage = PelneRexExceptions.Page.FailedToEditSelectedReport;
            var exceptionObject = new PagePelneRexException(rawMessage, exception)
            {
                ExceptionCode = "Client-Page-69D61A6F",
                ResourceKey = "FailedToEditSelectedReport",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToEditSelectedReport", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exceptionObject.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Column and row edits have separate codes, "Client-Page-25FC7F25" here and
        /// "Client-Page-861AD1C9" in the next factory, so a report shows which of the two failed.
        /// </summary>
        [ExceptionDisplay("Client-Page-25FC7F25", "25FC7F25", "Client", "Page", "FailedToEditTheLayoutColumn", "PagePelneRexException")]
        public static PagePelneRexException FailedToEditTheLayoutColumn(Exception exception)
        {
            // The property name is also the key name. A generated resource property returns the
            // entry of the same name, so renaming the entry renames this property too, and this
            // line then fails to compile until it is updated.
            var rawMessage = PelneRexExceptions.Page.FailedToEditTheLayoutColumn;
            var exceptionObject = new PagePelneRexException(rawMessage, exception)
            {
                ExceptionCode = "Client-Page-25FC7F25",
                ResourceKey = "FailedToEditTheLayoutColumn",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // When this branch is skipped, InvariantMessage is simply not assigned here. The
            // localized text stored through the constructor is then the only message on the
            // object.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToEditTheLayoutColumn", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exceptionObject.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// This is the row counterpart of the factory above. Its attribute, ExceptionCode and
        /// ResourceKey all say "Row" where that one says "Column".
        /// </summary>
        [ExceptionDisplay("Client-Page-861AD1C9", "861AD1C9", "Client", "Page", "FailedToEditTheLayoutRow", "PagePelneRexException")]
        public static PagePelneRexException FailedToEditTheLayoutRow(Exception exception)
        {
            // The message is read at the moment the factory runs, so it reflects whatever Culture
            // the resource class holds at that instant.
            var rawMessage = PelneRexExceptions.Page.FailedToEditTheLayoutRow;
            var exceptionObject = new PagePelneRexException(rawMessage, exception)
            {
                ExceptionCode = "Client-Page-861AD1C9",
                ResourceKey = "FailedToEditTheLayoutRow",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToEditTheLayoutRow", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exceptionObject.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Same pattern. The key must exist in the Page resource file.
        /// </summary>
        [ExceptionDisplay("Client-Page-7C499E1C", "7C499E1C", "Client", "Page", "FailedToExportAudienceInstancesLog", "PagePelneRexException")]
        public static PagePelneRexException FailedToExportAudienceInstancesLog(Exception exception)
        {
            var rawMessage = PelneRexExceptions.Page.FailedToExportAudienceInstancesLog;
            // ResourceKey holds the same text as the property read above and the key passed to
            // GetString below, so all three name one entry.
            var exceptionObject = new PagePelneRexException(rawMessage, exception)
            {
                ExceptionCode = "Client-Page-7C499E1C",
                ResourceKey = "FailedToExportAudienceInstancesLog",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToExportAudienceInstancesLog", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exceptionObject.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The audience log, system health and workflow log exports each have their own code. A
        /// single export failure code is not shared among them.
        /// </summary>
        [ExceptionDisplay("Client-Page-145C8D9B", "145C8D9B", "Client", "Page", "FailedToExportSystemHealthDetails", "PagePelneRexException")]
        public static PagePelneRexException FailedToExportSystemHealthDetails(Exception exception)
        {
            // The system health export follows the same steps as the audience log export above and
            // the workflow log export below.
            var rawMessage = PelneRexExceptions.Page.FailedToExportSystemHealthDetails;
            var exceptionObject = new PagePelneRexException(rawMessage, exception)
            {
                ExceptionCode = "Client-Page-145C8D9B",
                ResourceKey = "FailedToExportSystemHealthDetails",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToExportSystemHealthDetails", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exceptionObject.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The suffix "6251AD8D" differs from the audience log export's "7C499E1C", even though the
        /// two keys differ only in the first word.
        /// </summary>
        [ExceptionDisplay("Client-Page-6251AD8D", "6251AD8D", "Client", "Page", "FailedToExportWorkflowInstancesLog", "PagePelneRexException")]
        public static PagePelneRexException FailedToExportWorkflowInstancesLog(Exception exception)
        {
            var rawMessage = PelneRexExceptions.Page.FailedToExportWorkflowInstancesLog;
            var exceptionObject = new PagePelneRexException(rawMessage, exception)
            {
                ExceptionCode = "Client-Page-6251AD8D",
                ResourceKey = "FailedToExportWorkflowInstancesLog",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // Both this condition and the property read above go through PelneRexExceptions.Page,
            // so a different resource class here would split the two messages across files.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToExportWorkflowInstancesLog", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exceptionObject.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The "Find" variants have their own keys, separate from the "Determine" variants above.
        /// </summary>
        [ExceptionDisplay("Client-Page-66F7FADD", "66F7FADD", "Client", "Page", "FailedToFindCurrentFileContextWithinAudienceDesigner", "PagePelneRexException")]
        public static PagePelneRexException FailedToFindCurrentFileContextWithinAudienceDesigner(Exception exception)
        {
            var rawMessage = PelneRexExceptions.Page.FailedToFindCurrentFileContextWithinAudienceDesigner;
            // Worked example for this factory: "Client-Page-" followed by the attribute's suffix
            // "66F7FADD" gives the ExceptionCode "Client-Page-66F7FADD".
            var exceptionObject = new PagePelneRexException(rawMessage, exception)
            {
                ExceptionCode = "Client-Page-66F7FADD",
                ResourceKey = "FailedToFindCurrentFileContextWithinAudienceDesigner",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToFindCurrentFileContextWithinAudienceDesigner", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exceptionObject.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// The engagement group designer's Find key starts with
        /// "FailedToFindCurrentFileContextWithin", matching the audience, interaction and report
        /// viewer entries around it.
        /// </summary>
        [ExceptionDisplay("Client-Page-3E05E4EB", "3E05E4EB", "Client", "Page", "FailedToFindCurrentFileContextWithinEngagementGroupDesigner", "PagePelneRexException")]
        public static PagePelneRexException FailedToFindCurrentFileContextWithinEngagementGroupDesigner(Exception exception)
        {
            // The group word and the file word passed to the attribute and the initializer are
            // both copied by hand, so a typo in either one is not caught by the compiler.
            var rawMessage = PelneRexExceptions.Page.FailedToFindCurrentFileContextWithinEngagementGroupDesigner;
            var exceptionObject = new PagePelneRexException(rawMessage, exception)
            {
                ExceptionCode = "Client-Page-3E05E4EB",
                ResourceKey = "FailedToFindCurrentFileContextWithinEngagementGroupDesigner",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToFindCurrentFileContextWithinEngagementGroupDesigner", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exceptionObject.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// This is the interaction designer case of the Find group. Its code and key are unique
        /// within this file.
        /// </summary>
        [ExceptionDisplay("Client-Page-CE22EC6F", "CE22EC6F", "Client", "Page", "FailedToFindCurrentFileContextWithinInteractionDesigner", "PagePelneRexException")]
        public static PagePelneRexException FailedToFindCurrentFileContextWithinInteractionDesigner(Exception exception)
        {
            var rawMessage = PelneRexExceptions.Page.FailedToFindCurrentFileContextWithinInteractionDesigner;
            var exceptionObject = new PagePelneRexException(rawMessage, exception)
            {
                ExceptionCode = "Client-Page-CE22EC6F",
                ResourceKey = "FailedToFindCurrentFileContextWithinInteractionDesigner",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToFindCurrentFileContextWithinInteractionDesigner", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exceptionObject.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// A nearly identical key, FailedToFindTheCurrentFileContextWithinTheReportViewer, appears
        /// at the end of this file. Calling that factory instead of this one reports
        /// "Client-Page-D2BD74DC" rather than "Client-Page-8C441A8C".
        /// </summary>
        [ExceptionDisplay("Client-Page-8C441A8C", "8C441A8C", "Client", "Page", "FailedToFindCurrentFileContextWithinReportViewer", "PagePelneRexException")]
        public static PagePelneRexException FailedToFindCurrentFileContextWithinReportViewer(Exception exception)
        {
            // This is the last Find file context factory that takes an exception. After the
            // selected item factory, the parameterless group begins.
            var rawMessage = PelneRexExceptions.Page.FailedToFindCurrentFileContextWithinReportViewer;
            var exceptionObject = new PagePelneRexException(rawMessage, exception)
            {
                ExceptionCode = "Client-Page-8C441A8C",
                ResourceKey = "FailedToFindCurrentFileContextWithinReportViewer",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToFindCurrentFileContextWithinReportViewer", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exceptionObject.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// Same pattern. The caught exception becomes the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Page-CAD3FA99", "CAD3FA99", "Client", "Page", "FailedToFindCurrentlySelectedItem", "PagePelneRexException")]
        public static PagePelneRexException FailedToFindCurrentlySelectedItem(Exception exception)
        {
            // Finding the selected item still takes an exception argument, unlike the panel
            // element lookups that follow, so a failure raised during the search stays attached.
            var rawMessage = PelneRexExceptions.Page.FailedToFindCurrentlySelectedItem;
            var exceptionObject = new PagePelneRexException(rawMessage, exception)
            {
                ExceptionCode = "Client-Page-CAD3FA99",
                ResourceKey = "FailedToFindCurrentlySelectedItem",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToFindCurrentlySelectedItem", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // This is the last factory in the file that attaches an inner exception before the
            // four that do not.
            return exceptionObject.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// This overload and the three after it take no exception argument. They report a lookup
        /// that found nothing rather than a caught failure, so the result has no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Page-ED0F9195", "ED0F9195", "Client", "Page", "FailedToFindDesignerElementFromBlockPanelToBeRemoved", "PagePelneRexException")]
        public static PagePelneRexException FailedToFindDesignerElementFromBlockPanelToBeRemoved()
        {
            // With no parameter there is nothing to pass on. The result depends only on the
            // resource class, its Culture and the constants below.
            var rawMessage = PelneRexExceptions.Page.FailedToFindDesignerElementFromBlockPanelToBeRemoved;
            // Only the message is passed here, so InnerException is null. Support will only see
            // the code and the message text.
            var exceptionObject = new PagePelneRexException(rawMessage)
            {
                ExceptionCode = "Client-Page-ED0F9195",
                ResourceKey = "FailedToFindDesignerElementFromBlockPanelToBeRemoved",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // Same culture check as the other factories: a second message is stored only when a
            // non-invariant culture is active.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The invariant lookup works the same as in the factories that take an exception,
                // since having an inner exception has no effect on message handling.
                exceptionObject.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToFindDesignerElementFromBlockPanelToBeRemoved", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // With no inner exception, the stack trace recorded when the caller throws this object
            // is the only pointer to where the lookup failed.
            return exceptionObject.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// This is the metric panel counterpart of the block panel factory above, with its own
        /// suffix "86C0C75E".
        /// </summary>
        [ExceptionDisplay("Client-Page-86C0C75E", "86C0C75E", "Client", "Page", "FailedToFindDesignerElementFromMetricPanelToBeRemoved", "PagePelneRexException")]
        public static PagePelneRexException FailedToFindDesignerElementFromMetricPanelToBeRemoved()
        {
            var rawMessage = PelneRexExceptions.Page.FailedToFindDesignerElementFromMetricPanelToBeRemoved;
            // The single-argument constructor is used here, as in the block panel factory, so
            // InnerException is again left empty.
            var exceptionObject = new PagePelneRexException(rawMessage)
            {
                ExceptionCode = "Client-Page-86C0C75E",
                ResourceKey = "FailedToFindDesignerElementFromMetricPanelToBeRemoved",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToFindDesignerElementFromMetricPanelToBeRemoved", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exceptionObject.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// This key names no panel type, unlike the block, metric and realtime decision variants
        /// around it, so it has its own entry and code.
        /// </summary>
        [ExceptionDisplay("Client-Page-30ECA5C2", "30ECA5C2", "Client", "Page", "FailedToFindDesignerElementFromPanelToBeRemoved", "PagePelneRexException")]
        public static PagePelneRexException FailedToFindDesignerElementFromPanelToBeRemoved()
        {
            var rawMessage = PelneRexExceptions.Page.FailedToFindDesignerElementFromPanelToBeRemoved;
            // Apart from the key text and the code, this initializer is identical to the other
            // parameterless factories.
            var exceptionObject = new PagePelneRexException(rawMessage)
            {
                ExceptionCode = "Client-Page-30ECA5C2",
                ResourceKey = "FailedToFindDesignerElementFromPanelToBeRemoved",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToFindDesignerElementFromPanelToBeRemoved", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return exceptionObject.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// This is the last of the parameterless panel factories. Its suffix "6503B08F" appears
        /// both in the attribute code and as its own second argument.
        /// </summary>
        [ExceptionDisplay("Client-Page-6503B08F", "6503B08F", "Client", "Page", "FailedToFindDesignerElementFromRealtimeDecisionPanelToBeRemoved", "PagePelneRexException")]
        public static PagePelneRexException FailedToFindDesignerElementFromRealtimeDecisionPanelToBeRemoved()
        {
            // The realtime decision panel key is separate from the realtime decision designer key
            // used earlier in the Determine group.
            var rawMessage = PelneRexExceptions.Page.FailedToFindDesignerElementFromRealtimeDecisionPanelToBeRemoved;
            var exceptionObject = new PagePelneRexException(rawMessage)
            {
                ExceptionCode = "Client-Page-6503B08F",
                ResourceKey = "FailedToFindDesignerElementFromRealtimeDecisionPanelToBeRemoved",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToFindDesignerElementFromRealtimeDecisionPanelToBeRemoved", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // As in every factory here, the caller receives an unthrown exception and must throw
            // it to raise the failure.
            return exceptionObject.AddMetadata<PagePelneRexException>();
        }

        /// <summary>
        /// This code is separate from "Client-Page-8C441A8C", even though the wording is close. The
        /// two keys and codes are different, so they must not be merged without updating every
        /// place that throws either one.
        /// </summary>
        [ExceptionDisplay("Client-Page-D2BD74DC", "D2BD74DC", "Client", "Page", "FailedToFindTheCurrentFileContextWithinTheReportViewer", "PagePelneRexException")]
        public static PagePelneRexException FailedToFindTheCurrentFileContextWithinTheReportViewer(Exception exception)
        {
            // The key spells out "The" twice, so the resource entry, the property name and the
            // GetString key must all keep that exact spelling. Dropping both words gives
            // FailedToFindCurrentFileContextWithinReportViewer, which is the other report viewer
            // entry.
            var rawMessage = PelneRexExceptions.Page.FailedToFindTheCurrentFileContextWithinTheReportViewer;
            // The inner exception is attached here, the same as in the first report viewer
            // factory, so both report viewer codes keep their original failure.
            var exceptionObject = new PagePelneRexException(rawMessage, exception)
            {
                ExceptionCode = "Client-Page-D2BD74DC",
                ResourceKey = "FailedToFindTheCurrentFileContextWithinTheReportViewer",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToFindTheCurrentFileContextWithinTheReportViewer", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // This is the last factory in this part of the class. It returns its result through
            // AddMetadata like every other factory above.
            return exceptionObject.AddMetadata<PagePelneRexException>();
        }
    }
}
