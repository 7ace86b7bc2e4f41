/*
 * Creates localized BuilderPelneRexException instances for builder failures, each tagged with an
 * error code, a resource key, a resource file name and a group name. The three constructors stamp
 * a generic default: the DynamicMessage key and the Client-Builder-0000000 code. Every factory
 * other than WithMessage then overwrites those four properties through an object initializer,
 * which runs after the constructor body. Each of those factories reads its text from the
 * PelneRexExceptions.Builder resource class. When that class's Culture is not the invariant UI
 * culture, it also looks up the same key in the invariant culture to fill InvariantMessage. The
 * result passes through AddMetadata and is returned rather than thrown, so callers throw it
 * themselves.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Client.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// ExceptionCode, ResourceKey, ResourceFileName and ResourceGroupName are not declared here, so
    /// they are inherited, and this class only assigns them. The constructors give only the
    /// catch-all code. The static factories give each failure its own code and key, and that code
    /// also appears in the ExceptionDisplay attribute above the factory.
    /// </summary>
    public class BuilderPelneRexException : PelneRexException
    {
        /// <summary>
        /// The message here is whatever the base parameterless constructor supplies. The four
        /// metadata values are the same defaults that the other two constructors set, so all three
        /// constructors leave an instance in the same generic state.
        /// </summary>
        public BuilderPelneRexException() : base()
        {
            // These assignments are defaults only. A factory's object initializer runs after this
            // body, so
            // AttributebuilderbandsAttributeBuilderIsBeingInitializedUsingSomethingOtherThanAttributebandsInstance,
            // for example, ends with code Client-Builder-5DC5C6D1 and its own key rather than
            // 0000000 and DynamicMessage.
            this.ResourceFileName = "Builder";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Builder-0000000";
        }

        /// <summary>
        /// WithMessage(string) and every parameterless factory come through here. The text is
        /// handed straight to the base, which is why each factory computes its message before it
        /// constructs the instance.
        /// </summary>
        public BuilderPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "Builder";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Builder-0000000";
        }

        /// <summary>
        /// WithMessage(string, Exception) and every factory that takes an Exception come through
        /// here. The caller's exception is passed to the base as the inner exception without any
        /// null check in this class.
        /// </summary>
        public BuilderPelneRexException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Builder";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Builder-0000000";
        }

        /// <summary>
        /// The attribute arguments mirror what the instance carries: the full code, the code
        /// suffix, the group, the file, the method name and the class name. For WithMessage they
        /// match the constructor defaults, so any free text is tied to the generic DynamicMessage
        /// key instead of a fixed resource entry.
        /// </summary>
        [ExceptionDisplay("Client-Builder-0000000", "0000000", "Client", "Builder", "WithMessage", "BuilderPelneRexException")]
        public static BuilderPelneRexException WithMessage(string message)
        {
            // This path does no resource lookup and sets no InvariantMessage, so the caller's text
            // is used unchanged in every culture. Whatever AddMetadata returns is what the caller
            // receives.
            return new BuilderPelneRexException(message).AddMetadata();
        }
        /// <summary>
        /// This overload also keeps the causing exception as the inner exception. The code and key
        /// stay at the 0000000 and DynamicMessage defaults from the two-argument constructor.
        /// </summary>
        public static BuilderPelneRexException WithMessage(string message, Exception exception)
        {
            return new BuilderPelneRexException(message, exception).AddMetadata();
        }
        /// <summary>
        /// This factory takes no arguments, so it goes through the one-argument constructor and the
        /// class attaches no inner exception. Its attribute's fifth argument holds the method name
        /// as text, so renaming the method also means editing that argument.
        /// </summary>
        [ExceptionDisplay("Client-Builder-5DC5C6D1", "5DC5C6D1", "Client", "Builder", "AttributebuilderbandsAttributeBuilderIsBeingInitializedUsingSomethingOtherThanAttributebandsInstance", "BuilderPelneRexException")]
        public static BuilderPelneRexException AttributebuilderbandsAttributeBuilderIsBeingInitializedUsingSomethingOtherThanAttributebandsInstance()
        {
            // The text is read before construction because it can only enter through the
            // constructor. Reading it through the resource property means it follows the resource
            // class's current Culture, and the check below reads that same setting.
            var message = PelneRexExceptions.Builder.AttributebuilderbandsAttributeBuilderIsBeingInitializedUsingSomethingOtherThanAttributebandsInstance;
            // The initializer replaces the constructor's 0000000 code and DynamicMessage key. It
            // reassigns ResourceFileName and ResourceGroupName to the same Builder and Client
            // values that the constructor already set.
            var ex = new BuilderPelneRexException(message)
            {
                ExceptionCode = "Client-Builder-5DC5C6D1",
                ResourceKey = "AttributebuilderbandsAttributeBuilderIsBeingInitializedUsingSomethingOtherThanAttributebandsInstance",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            // When Culture is already invariant, the message read above is already the invariant
            // text, so the second lookup is skipped. InvariantMessage is then left as the base
            // class leaves it.
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                // The lookup uses the plain resource name in the invariant culture. The string
                // must match ResourceKey and the property name exactly, or GetString finds
                // nothing.
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("AttributebuilderbandsAttributeBuilderIsBeingInitializedUsingSomethingOtherThanAttributebandsInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, on an instance whose code, key and both messages are already
            // in place. The exception is returned, not thrown.
            return ex.AddMetadata();
        }
        /// <summary>
        /// The suffix 68CB4896 appears twice in the attribute and once in ExceptionCode below. All
        /// three must change together or the attribute no longer describes the instance.
        /// </summary>
        [ExceptionDisplay("Client-Builder-68CB4896", "68CB4896", "Client", "Builder", "ComparisonAttributeTryingToBeUsedToViewConstantCriterionBuilderIsNotAttributeconstant", "BuilderPelneRexException")]
        public static BuilderPelneRexException ComparisonAttributeTryingToBeUsedToViewConstantCriterionBuilderIsNotAttributeconstant()
        {
            // The resource text is used as it is, without formatting, so any braces in it stay
            // literal. Only FailedToViewBuilderBasedOnMode passes its text through String.Format.
            var message = PelneRexExceptions.Builder.ComparisonAttributeTryingToBeUsedToViewConstantCriterionBuilderIsNotAttributeconstant;
            var ex = new BuilderPelneRexException(message)
            {
                ExceptionCode = "Client-Builder-68CB4896",
                ResourceKey = "ComparisonAttributeTryingToBeUsedToViewConstantCriterionBuilderIsNotAttributeconstant",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            // Culture is checked on every call rather than cached. If
            // PelneRexExceptions.Builder.Culture changes between calls, the same factory can fill
            // InvariantMessage on one call and skip it on the next.
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString returns null when the invariant resources hold no
                // entry for the name. In that case InvariantMessage becomes null and no exception
                // is raised.
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("ComparisonAttributeTryingToBeUsedToViewConstantCriterionBuilderIsNotAttributeconstant", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Every code suffix in this class is different, and only the constructors and WithMessage
        /// share 0000000. A new factory therefore needs a suffix that is not used elsewhere here.
        /// </summary>
        [ExceptionDisplay("Client-Builder-D925F2A7", "D925F2A7", "Client", "Builder", "CriterionbuilderlistBuilderOnlyWorksWithCriterionattributeinlist", "BuilderPelneRexException")]
        public static BuilderPelneRexException CriterionbuilderlistBuilderOnlyWorksWithCriterionattributeinlist()
        {
            var message = PelneRexExceptions.Builder.CriterionbuilderlistBuilderOnlyWorksWithCriterionattributeinlist;
            var ex = new BuilderPelneRexException(message)
            {
                ExceptionCode = "Client-Builder-D925F2A7",
                ResourceKey = "CriterionbuilderlistBuilderOnlyWorksWithCriterionattributeinlist",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            // A non-invariant culture makes each call read the resources twice: once through the
            // property for Message and once through GetString for the invariant copy. An invariant
            // culture costs only the first read.
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("CriterionbuilderlistBuilderOnlyWorksWithCriterionattributeinlist", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// This is the fourth of the parameterless factories. Like the three before it, it takes no
        /// exception, so the failure it reports carries no cause unless the base adds one.
        /// </summary>
        [ExceptionDisplay("Client-Builder-F2108C41", "F2108C41", "Client", "Builder", "CriterionReturnedFromGetUpdatedCriterionIsNullAndCannotBeUsed", "BuilderPelneRexException")]
        public static BuilderPelneRexException CriterionReturnedFromGetUpdatedCriterionIsNullAndCannotBeUsed()
        {
            var message = PelneRexExceptions.Builder.CriterionReturnedFromGetUpdatedCriterionIsNullAndCannotBeUsed;
            var ex = new BuilderPelneRexException(message)
            {
                ExceptionCode = "Client-Builder-F2108C41",
                ResourceKey = "CriterionReturnedFromGetUpdatedCriterionIsNullAndCannotBeUsed",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("CriterionReturnedFromGetUpdatedCriterionIsNullAndCannotBeUsed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// This is the first factory that wraps a caught exception. The argument is not inspected
        /// here; it only goes to the two-argument constructor as the inner exception, while the
        /// message still comes solely from the resource entry.
        /// </summary>
        [ExceptionDisplay("Client-Builder-11FA2BDF", "11FA2BDF", "Client", "Builder", "FailedToBuildAttributeaggregateAttribute", "BuilderPelneRexException")]
        public static BuilderPelneRexException FailedToBuildAttributeaggregateAttribute(Exception exception)
        {
            // The text does not include the caught exception's own message. Any detail about the
            // cause is reachable only through the inner exception.
            var message = PelneRexExceptions.Builder.FailedToBuildAttributeaggregateAttribute;
            var ex = new BuilderPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Builder-11FA2BDF",
                ResourceKey = "FailedToBuildAttributeaggregateAttribute",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToBuildAttributeaggregateAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// ResourceFileName and ResourceGroupName are Builder and Client in every factory in this
        /// class. Only ExceptionCode and ResourceKey tell one failure from another.
        /// </summary>
        [ExceptionDisplay("Client-Builder-521CE830", "521CE830", "Client", "Builder", "FailedToBuildAttributecolumn", "BuilderPelneRexException")]
        public static BuilderPelneRexException FailedToBuildAttributecolumn(Exception exception)
        {
            var message = PelneRexExceptions.Builder.FailedToBuildAttributecolumn;
            var ex = new BuilderPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Builder-521CE830",
                ResourceKey = "FailedToBuildAttributecolumn",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToBuildAttributecolumn", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// ResourceFileName Builder is the same name as the resource class used for both lookups,
        /// and ResourceGroupName Client is the same as the group argument in the attribute.
        /// </summary>
        [ExceptionDisplay("Client-Builder-5510B2C6", "5510B2C6", "Client", "Builder", "FailedToBuildAttributeexistsAttribute", "BuilderPelneRexException")]
        public static BuilderPelneRexException FailedToBuildAttributeexistsAttribute(Exception exception)
        {
            var message = PelneRexExceptions.Builder.FailedToBuildAttributeexistsAttribute;
            var ex = new BuilderPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Builder-5510B2C6",
                ResourceKey = "FailedToBuildAttributeexistsAttribute",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToBuildAttributeexistsAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The attribute lists this factory's values in the order code, suffix, group, file, key
        /// and class. The key argument is also the method name here, so the two stay equal.
        /// </summary>
        [ExceptionDisplay("Client-Builder-28F8E30", "28F8E30", "Client", "Builder", "FailedToBuildAttributeflagAttribute", "BuilderPelneRexException")]
        public static BuilderPelneRexException FailedToBuildAttributeflagAttribute(Exception exception)
        {
            var message = PelneRexExceptions.Builder.FailedToBuildAttributeflagAttribute;
            var ex = new BuilderPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Builder-28F8E30",
                ResourceKey = "FailedToBuildAttributeflagAttribute",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToBuildAttributeflagAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Apart from the inner exception, the only input that varies between calls is Culture. Two
        /// calls made under the same culture therefore produce the same code, key and message text.
        /// </summary>
        [ExceptionDisplay("Client-Builder-2B9CB747", "2B9CB747", "Client", "Builder", "FailedToBuildAttributemapitem", "BuilderPelneRexException")]
        public static BuilderPelneRexException FailedToBuildAttributemapitem(Exception exception)
        {
            var message = PelneRexExceptions.Builder.FailedToBuildAttributemapitem;
            var ex = new BuilderPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Builder-2B9CB747",
                ResourceKey = "FailedToBuildAttributemapitem",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                // Message and InvariantMessage come from the same key and differ only in culture.
                // When the current culture has no entry of its own, the resource system may fall
                // back, and the two texts can then be identical.
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToBuildAttributemapitem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The caught exception is stored as the inner exception and nothing else. This factory
        /// does not log it, rethrow it or read its properties.
        /// </summary>
        [ExceptionDisplay("Client-Builder-D2CE0CDF", "D2CE0CDF", "Client", "Builder", "FailedToBuildAttributeparameterAttribute", "BuilderPelneRexException")]
        public static BuilderPelneRexException FailedToBuildAttributeparameterAttribute(Exception exception)
        {
            var message = PelneRexExceptions.Builder.FailedToBuildAttributeparameterAttribute;
            var ex = new BuilderPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Builder-D2CE0CDF",
                ResourceKey = "FailedToBuildAttributeparameterAttribute",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToBuildAttributeparameterAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The same five steps repeat in every keyed factory: read the text, construct, override
        /// the metadata, fill the invariant copy when needed, and call AddMetadata. Keeping that
        /// order matters because the constructor needs the text first.
        /// </summary>
        [ExceptionDisplay("Client-Builder-CD1BD68E", "CD1BD68E", "Client", "Builder", "FailedToBuildFunctionAttribute", "BuilderPelneRexException")]
        public static BuilderPelneRexException FailedToBuildFunctionAttribute(Exception exception)
        {
            var message = PelneRexExceptions.Builder.FailedToBuildFunctionAttribute;
            var ex = new BuilderPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Builder-CD1BD68E",
                ResourceKey = "FailedToBuildFunctionAttribute",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToBuildFunctionAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The code follows the pattern group-file-suffix. Client, Builder and FD33EE19 give
        /// Client-Builder-FD33EE19, which is the third, fourth and second attribute arguments
        /// joined with hyphens.
        /// </summary>
        [ExceptionDisplay("Client-Builder-FD33EE19", "FD33EE19", "Client", "Builder", "FailedToCreateAttributebuilderwindow", "BuilderPelneRexException")]
        public static BuilderPelneRexException FailedToCreateAttributebuilderwindow(Exception exception)
        {
            var message = PelneRexExceptions.Builder.FailedToCreateAttributebuilderwindow;
            var ex = new BuilderPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Builder-FD33EE19",
                ResourceKey = "FailedToCreateAttributebuilderwindow",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToCreateAttributebuilderwindow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Because the instance is returned unthrown, a caller that calls this factory and drops
        /// the result reports nothing. The usual form is to throw the returned value.
        /// </summary>
        [ExceptionDisplay("Client-Builder-57F696CE", "57F696CE", "Client", "Builder", "FailedToFinishAttributeBuilder", "BuilderPelneRexException")]
        public static BuilderPelneRexException FailedToFinishAttributeBuilder(Exception exception)
        {
            var message = PelneRexExceptions.Builder.FailedToFinishAttributeBuilder;
            var ex = new BuilderPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Builder-57F696CE",
                ResourceKey = "FailedToFinishAttributeBuilder",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToFinishAttributeBuilder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Both lookups use the literal key FailedToHandOnbackbuttonclickedEvent as it is spelled.
        /// Correcting its spelling means changing the resource entry, the property name, both
        /// literals and the attribute together.
        /// </summary>
        [ExceptionDisplay("Client-Builder-A9C35F76", "A9C35F76", "Client", "Builder", "FailedToHandOnbackbuttonclickedEvent", "BuilderPelneRexException")]
        public static BuilderPelneRexException FailedToHandOnbackbuttonclickedEvent(Exception exception)
        {
            var message = PelneRexExceptions.Builder.FailedToHandOnbackbuttonclickedEvent;
            var ex = new BuilderPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Builder-A9C35F76",
                ResourceKey = "FailedToHandOnbackbuttonclickedEvent",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToHandOnbackbuttonclickedEvent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Initialization failures of the attribute builder, the criterion builder and the start
        /// page each get a separate code: FE76BEF1 here, then 4A44FECA and 7D7D963F in the next two
        /// factories.
        /// </summary>
        [ExceptionDisplay("Client-Builder-FE76BEF1", "FE76BEF1", "Client", "Builder", "FailedToInitializeAttributeBuilder", "BuilderPelneRexException")]
        public static BuilderPelneRexException FailedToInitializeAttributeBuilder(Exception exception)
        {
            var message = PelneRexExceptions.Builder.FailedToInitializeAttributeBuilder;
            var ex = new BuilderPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Builder-FE76BEF1",
                ResourceKey = "FailedToInitializeAttributeBuilder",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToInitializeAttributeBuilder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The inner exception passed here is kept as it is and is not wrapped again. The chain
        /// from this exception to the cause is therefore exactly one level deep from this class.
        /// </summary>
        [ExceptionDisplay("Client-Builder-4A44FECA", "4A44FECA", "Client", "Builder", "FailedToInitializeCriterionBuilder", "BuilderPelneRexException")]
        public static BuilderPelneRexException FailedToInitializeCriterionBuilder(Exception exception)
        {
            var message = PelneRexExceptions.Builder.FailedToInitializeCriterionBuilder;
            var ex = new BuilderPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Builder-4A44FECA",
                ResourceKey = "FailedToInitializeCriterionBuilder",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToInitializeCriterionBuilder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The last attribute argument, BuilderPelneRexException, is the class name as text and is
        /// the same on every factory here. Renaming the class would mean editing each attribute.
        /// </summary>
        [ExceptionDisplay("Client-Builder-7D7D963F", "7D7D963F", "Client", "Builder", "FailedToInitializeStartPage", "BuilderPelneRexException")]
        public static BuilderPelneRexException FailedToInitializeStartPage(Exception exception)
        {
            var message = PelneRexExceptions.Builder.FailedToInitializeStartPage;
            var ex = new BuilderPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Builder-7D7D963F",
                ResourceKey = "FailedToInitializeStartPage",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToInitializeStartPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The resource text for this key is static, so it cannot name which attribute was
        /// involved. Only FailedToViewBuilderBasedOnMode takes a value to place into its message.
        /// </summary>
        [ExceptionDisplay("Client-Builder-7CE3FDE9", "7CE3FDE9", "Client", "Builder", "FailedToRetrieveValuesForAttribute", "BuilderPelneRexException")]
        public static BuilderPelneRexException FailedToRetrieveValuesForAttribute(Exception exception)
        {
            var message = PelneRexExceptions.Builder.FailedToRetrieveValuesForAttribute;
            var ex = new BuilderPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Builder-7CE3FDE9",
                ResourceKey = "FailedToRetrieveValuesForAttribute",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToRetrieveValuesForAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The key here is an ordinary string compared by the resource manager. A spelling mismatch
        /// still compiles but leaves the invariant lookup empty.
        /// </summary>
        [ExceptionDisplay("Client-Builder-CB71543B", "CB71543B", "Client", "Builder", "FailedToSetUpBuilderToAddCustomSqlQueryToCriteria", "BuilderPelneRexException")]
        public static BuilderPelneRexException FailedToSetUpBuilderToAddCustomSqlQueryToCriteria(Exception exception)
        {
            var message = PelneRexExceptions.Builder.FailedToSetUpBuilderToAddCustomSqlQueryToCriteria;
            var ex = new BuilderPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Builder-CB71543B",
                ResourceKey = "FailedToSetUpBuilderToAddCustomSqlQueryToCriteria",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToSetUpBuilderToAddCustomSqlQueryToCriteria", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The same steps run here with code D35DA3B6. The inner exception is the only value
        /// supplied by the caller.
        /// </summary>
        [ExceptionDisplay("Client-Builder-D35DA3B6", "D35DA3B6", "Client", "Builder", "FailedToSetUpBuilderToAddSelectionRuleToCriteriaList", "BuilderPelneRexException")]
        public static BuilderPelneRexException FailedToSetUpBuilderToAddSelectionRuleToCriteriaList(Exception exception)
        {
            var message = PelneRexExceptions.Builder.FailedToSetUpBuilderToAddSelectionRuleToCriteriaList;
            var ex = new BuilderPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Builder-D35DA3B6",
                ResourceKey = "FailedToSetUpBuilderToAddSelectionRuleToCriteriaList",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToSetUpBuilderToAddSelectionRuleToCriteriaList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// ExceptionCode is set both by the constructor and by the initializer, and the initializer
        /// wins because it runs second. The final code here is therefore Client-Builder-4BF651E0.
        /// </summary>
        [ExceptionDisplay("Client-Builder-4BF651E0", "4BF651E0", "Client", "Builder", "FailedToUpdateControlsOnDataComparisonBuilder", "BuilderPelneRexException")]
        public static BuilderPelneRexException FailedToUpdateControlsOnDataComparisonBuilder(Exception exception)
        {
            var message = PelneRexExceptions.Builder.FailedToUpdateControlsOnDataComparisonBuilder;
            var ex = new BuilderPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Builder-4BF651E0",
                ResourceKey = "FailedToUpdateControlsOnDataComparisonBuilder",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToUpdateControlsOnDataComparisonBuilder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Nothing here checks that the exception argument is non-null. Whatever the caller passes
        /// goes straight through to the base constructor.
        /// </summary>
        [ExceptionDisplay("Client-Builder-6A1665E1", "6A1665E1", "Client", "Builder", "FailedToUpdateCriterionToCreate", "BuilderPelneRexException")]
        public static BuilderPelneRexException FailedToUpdateCriterionToCreate(Exception exception)
        {
            var message = PelneRexExceptions.Builder.FailedToUpdateCriterionToCreate;
            var ex = new BuilderPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Builder-6A1665E1",
                ResourceKey = "FailedToUpdateCriterionToCreate",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToUpdateCriterionToCreate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The code and key are fixed strings, so two failures of the same kind raised at different
        /// times share code 8B0E03AB. Only the inner exception tells them apart.
        /// </summary>
        [ExceptionDisplay("Client-Builder-8B0E03AB", "8B0E03AB", "Client", "Builder", "FailedToUpdateListOfQueryFunctionsFromCurrentDatabase", "BuilderPelneRexException")]
        public static BuilderPelneRexException FailedToUpdateListOfQueryFunctionsFromCurrentDatabase(Exception exception)
        {
            var message = PelneRexExceptions.Builder.FailedToUpdateListOfQueryFunctionsFromCurrentDatabase;
            var ex = new BuilderPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Builder-8B0E03AB",
                ResourceKey = "FailedToUpdateListOfQueryFunctionsFromCurrentDatabase",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToUpdateListOfQueryFunctionsFromCurrentDatabase", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// Like the other wrapping factories, this one returns only after AddMetadata, so callers
        /// never see an instance without it.
        /// </summary>
        [ExceptionDisplay("Client-Builder-FDF26564", "FDF26564", "Client", "Builder", "FailedToUpdateOrCreateNewStringSearchCriterion", "BuilderPelneRexException")]
        public static BuilderPelneRexException FailedToUpdateOrCreateNewStringSearchCriterion(Exception exception)
        {
            var message = PelneRexExceptions.Builder.FailedToUpdateOrCreateNewStringSearchCriterion;
            var ex = new BuilderPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Builder-FDF26564",
                ResourceKey = "FailedToUpdateOrCreateNewStringSearchCriterion",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToUpdateOrCreateNewStringSearchCriterion", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// If the culture is invariant when this runs, InvariantMessage is not assigned here. The
        /// localized and invariant texts are then the single value read into message.
        /// </summary>
        [ExceptionDisplay("Client-Builder-90AF40FE", "90AF40FE", "Client", "Builder", "FailedToUpdateSummaryText", "BuilderPelneRexException")]
        public static BuilderPelneRexException FailedToUpdateSummaryText(Exception exception)
        {
            var message = PelneRexExceptions.Builder.FailedToUpdateSummaryText;
            var ex = new BuilderPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Builder-90AF40FE",
                ResourceKey = "FailedToUpdateSummaryText",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToUpdateSummaryText", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The key here is one of the longest in the class. It must still match the resource entry,
        /// the property name, the initializer value and the attribute's fifth argument character
        /// for character.
        /// </summary>
        [ExceptionDisplay("Client-Builder-7BDB50B3", "7BDB50B3", "Client", "Builder", "FailedToUpdateViewOfSelectedValuesToShowhideRawValue", "BuilderPelneRexException")]
        public static BuilderPelneRexException FailedToUpdateViewOfSelectedValuesToShowhideRawValue(Exception exception)
        {
            var message = PelneRexExceptions.Builder.FailedToUpdateViewOfSelectedValuesToShowhideRawValue;
            var ex = new BuilderPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Builder-7BDB50B3",
                ResourceKey = "FailedToUpdateViewOfSelectedValuesToShowhideRawValue",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToUpdateViewOfSelectedValuesToShowhideRawValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// This factory and FailedToValidateRawSqlAttribute below differ only in key and code
        /// (968128FF versus C521380E). Everything else in their bodies is the same.
        /// </summary>
        [ExceptionDisplay("Client-Builder-968128FF", "968128FF", "Client", "Builder", "FailedToValidateAggregateAttribute", "BuilderPelneRexException")]
        public static BuilderPelneRexException FailedToValidateAggregateAttribute(Exception exception)
        {
            var message = PelneRexExceptions.Builder.FailedToValidateAggregateAttribute;
            var ex = new BuilderPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Builder-968128FF",
                ResourceKey = "FailedToValidateAggregateAttribute",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToValidateAggregateAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// The same steps run here with code C521380E, and the caught exception becomes the inner
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-Builder-C521380E", "C521380E", "Client", "Builder", "FailedToValidateRawSqlAttribute", "BuilderPelneRexException")]
        public static BuilderPelneRexException FailedToValidateRawSqlAttribute(Exception exception)
        {
            var message = PelneRexExceptions.Builder.FailedToValidateRawSqlAttribute;
            var ex = new BuilderPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Builder-C521380E",
                ResourceKey = "FailedToValidateRawSqlAttribute",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToValidateRawSqlAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// This is the only factory with a value to insert into its text. The inner exception comes
        /// first and arg0 second, and arg0 is substituted into the resource template.
        /// </summary>
        [ExceptionDisplay("Client-Builder-3A713947", "3A713947", "Client", "Builder", "FailedToViewBuilderBasedOnMode", "BuilderPelneRexException")]
        public static BuilderPelneRexException FailedToViewBuilderBasedOnMode(Exception exception, object arg0)
        {
            // String.Format fills {0} with arg0, formatted using the current culture. With a
            // template such as "mode {0}" and arg0 = 2, the message is "mode 2". A null arg0
            // becomes an empty string, and a template that references an index above 0 throws
            // FormatException.
            var message = String.Format(PelneRexExceptions.Builder.FailedToViewBuilderBasedOnMode, arg0);
            var ex = new BuilderPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Builder-3A713947",
                ResourceKey = "FailedToViewBuilderBasedOnMode",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same arg0, but String.Format still
                // formats arg0 in the current culture, so only the surrounding text is invariant.
                // If GetString returns null for this key, String.Format throws
                // ArgumentNullException before the exception is returned.
                ex.InvariantMessage = String.Format(PelneRexExceptions.Builder.ResourceManager.GetString("FailedToViewBuilderBasedOnMode", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// This factory returns to the plain pattern with no formatting. Its resource text is used
        /// as it is, and the caught exception becomes the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Builder-98588C0F", "98588C0F", "Client", "Builder", "FailedToViewChosenFunction", "BuilderPelneRexException")]
        public static BuilderPelneRexException FailedToViewChosenFunction(Exception exception)
        {
            var message = PelneRexExceptions.Builder.FailedToViewChosenFunction;
            var ex = new BuilderPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Builder-98588C0F",
                ResourceKey = "FailedToViewChosenFunction",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToViewChosenFunction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// This factory is parameterless like the first four and goes through the one-argument
        /// constructor, so no inner exception is attached by this class.
        /// </summary>
        [ExceptionDisplay("Client-Builder-E38FDEE2", "E38FDEE2", "Client", "Builder", "RawSqlAttributeBuilderIsBeingInitializedUsingSomethingOtherThanAttributerawsqlInstance", "BuilderPelneRexException")]
        public static BuilderPelneRexException RawSqlAttributeBuilderIsBeingInitializedUsingSomethingOtherThanAttributerawsqlInstance()
        {
            var message = PelneRexExceptions.Builder.RawSqlAttributeBuilderIsBeingInitializedUsingSomethingOtherThanAttributerawsqlInstance;
            var ex = new BuilderPelneRexException(message)
            {
                ExceptionCode = "Client-Builder-E38FDEE2",
                ResourceKey = "RawSqlAttributeBuilderIsBeingInitializedUsingSomethingOtherThanAttributerawsqlInstance",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("RawSqlAttributeBuilderIsBeingInitializedUsingSomethingOtherThanAttributerawsqlInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>
        /// This is the last factory in the class. It uses the same read, construct, override,
        /// optional invariant lookup and AddMetadata sequence as the others, with code B2503171 and
        /// no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Builder-B2503171", "B2503171", "Client", "Builder", "UnknownErrorOccurredWhileCreatingNewAttribute", "BuilderPelneRexException")]
        public static BuilderPelneRexException UnknownErrorOccurredWhileCreatingNewAttribute()
        {
            var message = PelneRexExceptions.Builder.UnknownErrorOccurredWhileCreatingNewAttribute;
            var ex = new BuilderPelneRexException(message)
            {
                ExceptionCode = "Client-Builder-B2503171",
                ResourceKey = "UnknownErrorOccurredWhileCreatingNewAttribute",
                ResourceFileName = "Builder",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.Builder.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("UnknownErrorOccurredWhileCreatingNewAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
    }
}
