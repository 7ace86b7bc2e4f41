/*
 * Builds typed exceptions for the Google Data Store plugin. Each exception carries a localized
 * message, an error code and the resource coordinates used to find that message again: group
 * "Plugins", file "GoogleDataStore" and a key. Callers use the static factories. Each factory
 * reads the localized string from the PelneRexExceptions.GoogleDataStore resource class and
 * formats it with its argument, if it has one. It then writes its code and key over the
 * constructor defaults, adds an invariant-culture copy of the message when needed, and ends with
 * AddMetadata. The ExceptionDisplay attribute on a factory repeats the same code, number and key,
 * so they can be read without calling the method.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions;

/// <summary>
/// Each code joins group, file and number with hyphens. For example, group "Plugins", file
/// "GoogleDataStore" and Number "60186479" give "Plugins-GoogleDataStore-60186479". A factory's
/// attribute Code and the ExceptionCode it assigns must stay identical.
/// </summary>
public class GoogleDataStorePelneRexException : PelneRexException
{
	/// <summary>
	/// All three constructors set the same defaults: key "DynamicMessage" and the code ending in
	/// "0000000", which is the code the WithMessage attribute reports. The class declares no
	/// fields; every value it sets lives on the base exception.
	/// </summary>
	public GoogleDataStorePelneRexException()
	{
		ResourceFileName = "GoogleDataStore";
		ResourceGroupName = "Plugins";
		ResourceKey = "DynamicMessage";
		ExceptionCode = "Plugins-GoogleDataStore-0000000";
	}

	/// <summary>
	/// The message goes straight to the base constructor and is not looked up or localized here,
	/// and this path never sets InvariantMessage.
	/// </summary>
	public GoogleDataStorePelneRexException(string message) : base(message)
	{
		ResourceFileName = "GoogleDataStore";
		ResourceGroupName = "Plugins";
		ResourceKey = "DynamicMessage";
		ExceptionCode = "Plugins-GoogleDataStore-0000000";
	}

	/// <summary>
	/// Sets the same defaults as the other constructors and hands the inner exception to the base
	/// constructor together with the message.
	/// </summary>
	public GoogleDataStorePelneRexException(string message, Exception inner) : base(message, inner)
	{
		ResourceFileName = "GoogleDataStore";
		ResourceGroupName = "Plugins";
		ResourceKey = "DynamicMessage";
		ExceptionCode = "Plugins-GoogleDataStore-0000000";
	}

	/// <summary>
	/// Caller text is used as given, so no invariant copy is produced, and the instance keeps the
	/// constructor's generic code and key.
	/// </summary>
	[ExceptionDisplay(
		Code = "Plugins-GoogleDataStore-0000000",
		Number = "0000000",
		ResourceGroupName = "Plugins",
		ResourceFileName = "GoogleDataStore",
		ResourceKey = nameof(WithMessage),
		ExceptionTypeName = nameof(GoogleDataStorePelneRexException))]
	public static GoogleDataStorePelneRexException WithMessage(string message) => new GoogleDataStorePelneRexException(message).AddMetadata();
	
	/// <summary>
	/// This overload keeps the caught exception as the inner exception and carries no
	/// ExceptionDisplay attribute.
	/// </summary>
	public static GoogleDataStorePelneRexException WithMessage(string message, Exception exception) => new GoogleDataStorePelneRexException(message, exception).AddMetadata();
	
	/// <summary>
	/// The attribute's ResourceKey comes from nameof on the factory, so renaming the method changes
	/// the key the attribute reports. The string literal assigned below does not follow a rename
	/// and must be updated with it.
	/// </summary>
	[ExceptionDisplay(
		Code = "Plugins-GoogleDataStore-60186479",
		Number = "60186479",
		ResourceGroupName = "Plugins",
		ResourceFileName = "GoogleDataStore",
		ResourceKey = nameof(AtLeastOneGroupByAttributeIsRequired),
		ExceptionTypeName = nameof(GoogleDataStorePelneRexException))]
	public static GoogleDataStorePelneRexException AtLeastOneGroupByAttributeIsRequired()
	{
		// The object initializer runs after the constructor body, so these values replace the
		// "DynamicMessage" key and the generic code the constructor has just set.
		var e = new GoogleDataStorePelneRexException(PelneRexExceptions.GoogleDataStore.AtLeastOneGroupByAttributeIsRequired)
		{
			ExceptionCode = "Plugins-GoogleDataStore-60186479",
			ResourceKey = "AtLeastOneGroupByAttributeIsRequired",
			ResourceFileName = "GoogleDataStore",
			ResourceGroupName = "Plugins",
		};
		// The resource manager is asked for the same key in the invariant culture. The copy is stored
		// only when the resource class's Culture is not invariant; otherwise InvariantMessage stays
		// unset.
		if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleDataStore.Culture)) {
			// ResourceManager.GetString returns null when the key is missing from the invariant
			// resources, and InvariantMessage then ends up null as well.
			e.InvariantMessage = PelneRexExceptions.GoogleDataStore.ResourceManager.GetString("AtLeastOneGroupByAttributeIsRequired", System.Globalization.CultureInfo.InvariantCulture);
		}
		// AddMetadata is the last step, and its result is what callers receive, so it runs on an
		// instance whose code, key and invariant message are already filled in.
		return e.AddMetadata();
	}
	/// <summary>
	/// Factories with an arg0 parameter differ from the plain ones only in passing that argument
	/// through string.Format, for both the localized and the invariant text.
	/// </summary>
	[ExceptionDisplay(
		Code = "Plugins-GoogleDataStore-5D1B3F14",
		Number = "5D1B3F14",
		ResourceGroupName = "Plugins",
		ResourceFileName = "GoogleDataStore",
		ResourceKey = nameof(CollectionName0DoesNotExistsWithFormat),
		ExceptionTypeName = nameof(GoogleDataStorePelneRexException))]
	public static GoogleDataStorePelneRexException CollectionName0DoesNotExistsWithFormat(object arg0)
	{
		// string.Format fills any {0} slot in the localized template with arg0. For example, arg0
		// "Orders" puts Orders into that slot, and a null arg0 is formatted as an empty string.
		var e = new GoogleDataStorePelneRexException(string.Format(PelneRexExceptions.GoogleDataStore.CollectionName0DoesNotExistsWithFormat, arg0))
		{
			ExceptionCode = "Plugins-GoogleDataStore-5D1B3F14",
			ResourceKey = "CollectionName0DoesNotExistsWithFormat",
			ResourceFileName = "GoogleDataStore",
			ResourceGroupName = "Plugins",
		};
		if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleDataStore.Culture)) {
			// The same arg0 goes into the invariant template, so both messages name the same
			// value. Here a null from GetString makes string.Format throw ArgumentNullException
			// instead of leaving InvariantMessage null.
			e.InvariantMessage = string.Format(PelneRexExceptions.GoogleDataStore.ResourceManager.GetString("CollectionName0DoesNotExistsWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
		}
		return e.AddMetadata();
	}
	/// <summary>
	/// This factory takes no argument and uses its resource text unformatted, while the next
	/// factory formats arg0 into its own separate entry.
	/// </summary>
	[ExceptionDisplay(
		Code = "Plugins-GoogleDataStore-73181364",
		Number = "73181364",
		ResourceGroupName = "Plugins",
		ResourceFileName = "GoogleDataStore",
		ResourceKey = nameof(DataStoreNamespaceDoesNotExists),
		ExceptionTypeName = nameof(GoogleDataStorePelneRexException))]
	public static GoogleDataStorePelneRexException DataStoreNamespaceDoesNotExists()
	{
		var e = new GoogleDataStorePelneRexException(PelneRexExceptions.GoogleDataStore.DataStoreNamespaceDoesNotExists)
		{
			ExceptionCode = "Plugins-GoogleDataStore-73181364",
			ResourceKey = "DataStoreNamespaceDoesNotExists",
			ResourceFileName = "GoogleDataStore",
			ResourceGroupName = "Plugins",
		};
		if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleDataStore.Culture)) {
			e.InvariantMessage = PelneRexExceptions.GoogleDataStore.ResourceManager.GetString("DataStoreNamespaceDoesNotExists", System.Globalization.CultureInfo.InvariantCulture);
		}
		return e.AddMetadata();
	}
	/// <summary>
	/// ExceptionDisplayAttribute is the full name of the attribute written as ExceptionDisplay
	/// elsewhere, and C# resolves both spellings to the same type.
	/// </summary>
	[ExceptionDisplayAttribute(
		Code = "Plugins-GoogleDataStore-8E45FBD5",
		Number = "8E45FBD5",
		ResourceGroupName = "Plugins",
		ResourceFileName = "GoogleDataStore",
		ResourceKey = nameof(DataStoreNamespaceWithNameDoesNotExists),
		ExceptionTypeName = nameof(GoogleDataStorePelneRexException))]
	public static GoogleDataStorePelneRexException DataStoreNamespaceWithNameDoesNotExists(object arg0)
	{
		var e = new GoogleDataStorePelneRexException(string.Format(PelneRexExceptions.GoogleDataStore.DataStoreNamespaceWithNameDoesNotExists, arg0))
		{
			ExceptionCode = "Plugins-GoogleDataStore-8E45FBD5",
			ResourceKey = "DataStoreNamespaceWithNameDoesNotExists",
			ResourceFileName = "GoogleDataStore",
			ResourceGroupName = "Plugins",
		};
		if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleDataStore.Culture)) {
			// Only the template is invariant here: no format provider is passed, so arg0 is still
			// formatted with the current culture, just as in Message.
			e.InvariantMessage = string.Format(PelneRexExceptions.GoogleDataStore.ResourceManager.GetString("DataStoreNamespaceWithNameDoesNotExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
		}
		return e.AddMetadata();
	}
	[ExceptionDisplay(
		Code = "Plugins-GoogleDataStore-4038667B",
		Number = "4038667B",
		ResourceGroupName = "Plugins",
		ResourceFileName = "GoogleDataStore",
		ResourceKey = nameof(GoogleProjectIdIsMissing),
		ExceptionTypeName = nameof(GoogleDataStorePelneRexException))]
	public static GoogleDataStorePelneRexException GoogleProjectIdIsMissing()
	{
		// Plain factory: the resource text is used as stored, and the invariant lookup below uses
		// the identical key string.
		var e = new GoogleDataStorePelneRexException(PelneRexExceptions.GoogleDataStore.GoogleProjectIdIsMissing)
		{
			ExceptionCode = "Plugins-GoogleDataStore-4038667B",
			ResourceKey = "GoogleProjectIdIsMissing",
			ResourceFileName = "GoogleDataStore",
			ResourceGroupName = "Plugins",
		};
		if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleDataStore.Culture)) {
			e.InvariantMessage = PelneRexExceptions.GoogleDataStore.ResourceManager.GetString("GoogleProjectIdIsMissing", System.Globalization.CultureInfo.InvariantCulture);
		}
		return e.AddMetadata();
	}
	/// <summary>
	/// Number is a string of varying length, such as "48DCBCE" with seven characters next to
	/// "60186479" with eight. Code must repeat it exactly, with no padding added.
	/// </summary>
	[ExceptionDisplay(
		Code = "Plugins-GoogleDataStore-48DCBCE",
		Number = "48DCBCE",
		ResourceGroupName = "Plugins",
		ResourceFileName = "GoogleDataStore",
		ResourceKey = nameof(MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations),
		ExceptionTypeName = nameof(GoogleDataStorePelneRexException))]
	public static GoogleDataStorePelneRexException MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations()
	{
		// The key and code literals here are written out by hand rather than derived, so they must
		// match the attribute and the resource entry name character for character.
		var e = new GoogleDataStorePelneRexException(PelneRexExceptions.GoogleDataStore.MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations)
		{
			ExceptionCode = "Plugins-GoogleDataStore-48DCBCE",
			ResourceKey = "MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations",
			ResourceFileName = "GoogleDataStore",
			ResourceGroupName = "Plugins",
		};
		if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleDataStore.Culture)) {
			e.InvariantMessage = PelneRexExceptions.GoogleDataStore.ResourceManager.GetString("MongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations", System.Globalization.CultureInfo.InvariantCulture);
		}
		return e.AddMetadata();
	}
	[ExceptionDisplay(
		Code = "Plugins-GoogleDataStore-15A6A7D",
		Number = "15A6A7D",
		ResourceGroupName = "Plugins",
		ResourceFileName = "GoogleDataStore",
		ResourceKey = nameof(OnlyNumericTypeValuesAreAllowed),
		ExceptionTypeName = nameof(GoogleDataStorePelneRexException))]
	public static GoogleDataStorePelneRexException OnlyNumericTypeValuesAreAllowed()
	{
		var e = new GoogleDataStorePelneRexException(PelneRexExceptions.GoogleDataStore.OnlyNumericTypeValuesAreAllowed)
		{
			ExceptionCode = "Plugins-GoogleDataStore-15A6A7D",
			ResourceKey = "OnlyNumericTypeValuesAreAllowed",
			ResourceFileName = "GoogleDataStore",
			ResourceGroupName = "Plugins",
		};
		if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleDataStore.Culture)) {
			e.InvariantMessage = PelneRexExceptions.GoogleDataStore.ResourceManager.GetString("OnlyNumericTypeValuesAreAllowed", System.Globalization.CultureInfo.InvariantCulture);
		}
		return e.AddMetadata();
	}
	/// <summary>
	/// OnlyScalarTypeValuesAreAllowed and the next factory, OnlyScalarValuesAreAllowed, are
	/// separate resource entries with separate codes, and each follows the plain pattern.
	/// </summary>
	[ExceptionDisplay(
		Code = "Plugins-GoogleDataStore-38876204",
		Number = "38876204",
		ResourceGroupName = "Plugins",
		ResourceFileName = "GoogleDataStore",
		ResourceKey = nameof(OnlyScalarTypeValuesAreAllowed),
		ExceptionTypeName = nameof(GoogleDataStorePelneRexException))]
	public static GoogleDataStorePelneRexException OnlyScalarTypeValuesAreAllowed()
	{
		var e = new GoogleDataStorePelneRexException(PelneRexExceptions.GoogleDataStore.OnlyScalarTypeValuesAreAllowed)
		{
			ExceptionCode = "Plugins-GoogleDataStore-38876204",
			ResourceKey = "OnlyScalarTypeValuesAreAllowed",
			ResourceFileName = "GoogleDataStore",
			ResourceGroupName = "Plugins",
		};
		if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleDataStore.Culture)) {
			e.InvariantMessage = PelneRexExceptions.GoogleDataStore.ResourceManager.GetString("OnlyScalarTypeValuesAreAllowed", System.Globalization.CultureInfo.InvariantCulture);
		}
		return e.AddMetadata();
	}
	[ExceptionDisplay(
		Code = "Plugins-GoogleDataStore-506D329C",
		Number = "506D329C",
		ResourceGroupName = "Plugins",
		ResourceFileName = "GoogleDataStore",
		ResourceKey = nameof(OnlyScalarValuesAreAllowed),
		ExceptionTypeName = nameof(GoogleDataStorePelneRexException))]
	public static GoogleDataStorePelneRexException OnlyScalarValuesAreAllowed()
	{
		var e = new GoogleDataStorePelneRexException(PelneRexExceptions.GoogleDataStore.OnlyScalarValuesAreAllowed)
		{
			ExceptionCode = "Plugins-GoogleDataStore-506D329C",
			ResourceKey = "OnlyScalarValuesAreAllowed",
			ResourceFileName = "GoogleDataStore",
			ResourceGroupName = "Plugins",
		};
		if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleDataStore.Culture)) {
			e.InvariantMessage = PelneRexExceptions.GoogleDataStore.ResourceManager.GetString("OnlyScalarValuesAreAllowed", System.Globalization.CultureInfo.InvariantCulture);
		}
		return e.AddMetadata();
	}
	/// <summary>
	/// Formatting factory: arg0 is typed object, so any value is accepted and rendered through
	/// string.Format in both messages.
	/// </summary>
	[ExceptionDisplay(
		Code = "Plugins-GoogleDataStore-84EF555D",
		Number = "84EF555D",
		ResourceGroupName = "Plugins",
		ResourceFileName = "GoogleDataStore",
		ResourceKey = nameof(PropertyWithName0NotFound),
		ExceptionTypeName = nameof(GoogleDataStorePelneRexException))]
	public static GoogleDataStorePelneRexException PropertyWithName0NotFound(object arg0)
	{
		var e = new GoogleDataStorePelneRexException(string.Format(PelneRexExceptions.GoogleDataStore.PropertyWithName0NotFound, arg0))
		{
			ExceptionCode = "Plugins-GoogleDataStore-84EF555D",
			ResourceKey = "PropertyWithName0NotFound",
			ResourceFileName = "GoogleDataStore",
			ResourceGroupName = "Plugins",
		};
		if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleDataStore.Culture)) {
			e.InvariantMessage = string.Format(PelneRexExceptions.GoogleDataStore.ResourceManager.GetString("PropertyWithName0NotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
		}
		return e.AddMetadata();
	}
	/// <summary>
	/// This factory takes no argument, so its resource text is used as stored and no formatting is
	/// applied to it.
	/// </summary>
	[ExceptionDisplay(
		Code = "Plugins-GoogleDataStore-CE6E7329",
		Number = "CE6E7329",
		ResourceGroupName = "Plugins",
		ResourceFileName = "GoogleDataStore",
		ResourceKey = nameof(PropertyWithNamePropertyNameNotFound),
		ExceptionTypeName = nameof(GoogleDataStorePelneRexException))]
	public static GoogleDataStorePelneRexException PropertyWithNamePropertyNameNotFound()
	{
		var e = new GoogleDataStorePelneRexException(PelneRexExceptions.GoogleDataStore.PropertyWithNamePropertyNameNotFound)
		{
			ExceptionCode = "Plugins-GoogleDataStore-CE6E7329",
			ResourceKey = "PropertyWithNamePropertyNameNotFound",
			ResourceFileName = "GoogleDataStore",
			ResourceGroupName = "Plugins",
		};
		if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleDataStore.Culture)) {
			e.InvariantMessage = PelneRexExceptions.GoogleDataStore.ResourceManager.GetString("PropertyWithNamePropertyNameNotFound", System.Globalization.CultureInfo.InvariantCulture);
		}
		return e.AddMetadata();
	}
	/// <summary>
	/// This entry has its own key and code, distinct from the similarly named factory above, so
	/// choosing one or the other decides which resource text and code are reported.
	/// </summary>
	[ExceptionDisplay(
		Code = "Plugins-GoogleDataStore-E6109BFF",
		Number = "E6109BFF",
		ResourceGroupName = "Plugins",
		ResourceFileName = "GoogleDataStore",
		ResourceKey = nameof(TheMongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations),
		ExceptionTypeName = nameof(GoogleDataStorePelneRexException))]
	public static GoogleDataStorePelneRexException TheMongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations()
	{
		var e = new GoogleDataStorePelneRexException(PelneRexExceptions.GoogleDataStore.TheMongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations)
		{
			ExceptionCode = "Plugins-GoogleDataStore-E6109BFF",
			ResourceKey = "TheMongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations",
			ResourceFileName = "GoogleDataStore",
			ResourceGroupName = "Plugins",
		};
		if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleDataStore.Culture)) {
			e.InvariantMessage = PelneRexExceptions.GoogleDataStore.ResourceManager.GetString("TheMongoDBPluginDoesNotCurrentlySupportCountDistinctAggregations", System.Globalization.CultureInfo.InvariantCulture);
		}
		return e.AddMetadata();
	}
	[ExceptionDisplay(
		Code = "Plugins-GoogleDataStore-2AEA1B47",
		Number = "2AEA1B47",
		ResourceGroupName = "Plugins",
		ResourceFileName = "GoogleDataStore",
		ResourceKey = nameof(UnexpectedDecisionRuleType),
		ExceptionTypeName = nameof(GoogleDataStorePelneRexException))]
	public static GoogleDataStorePelneRexException UnexpectedDecisionRuleType()
	{
		// Plain factory with no argument and no inner exception; only the resource key and the
		// code identify this case.
		var e = new GoogleDataStorePelneRexException(PelneRexExceptions.GoogleDataStore.UnexpectedDecisionRuleType)
		{
			ExceptionCode = "Plugins-GoogleDataStore-2AEA1B47",
			ResourceKey = "UnexpectedDecisionRuleType",
			ResourceFileName = "GoogleDataStore",
			ResourceGroupName = "Plugins",
		};
		if (!Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleDataStore.Culture)) {
			e.InvariantMessage = PelneRexExceptions.GoogleDataStore.ResourceManager.GetString("UnexpectedDecisionRuleType", System.Globalization.CultureInfo.InvariantCulture);
		}
		// The returned instance is ready to throw; the factory itself does not throw it.
		return e.AddMetadata();
	}
	
}
