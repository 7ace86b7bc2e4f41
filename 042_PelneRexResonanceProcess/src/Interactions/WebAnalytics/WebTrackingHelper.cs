/*
 * Builds the fixed set of default web page events for a web analytics configuration, each a
 * ParameterizedWebFulfillmentState stamped with the analytics ID the caller passes in. Each call
 * creates new objects in a new list, so a caller can change the returned events without affecting
 * later calls. The events carry fixed GUID literals, so the same event has the same ID on every
 * call. Two of those IDs come from LinkClickID and PageVisitID, and LinkClickName returns the
 * link-click event's parameter name, which keeps these lookups in step with the list.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.WebAnalytics
{
    /// <summary>
    /// Provides static information related to web tracking.
    /// </summary>
    public static class WebTrackingHelper
    {
        /// <summary>
        /// Gets the default page events.
        /// </summary>
        /// <param name="webAnalyticsID">The web analytics ID.</param>
        public static List<IFulfillmentMetric> GetDefaultPageEvents(Guid webAnalyticsID)
        {
            // The list holds twelve events in a fixed order: page visit, form submission and link
            // click, then five shopping cart events and four recent items events. Each entry sets
            // ParameterName and DBFieldName to the same string, so an event's web parameter and
            // its database field share a name. ParameterizedWebFulfillmentState validation reports
            // an empty ParameterName, which is why every entry must set one.
            return new List<IFulfillmentMetric>(new IFulfillmentMetric[]{
		       new ParameterizedWebFulfillmentState{
		          // Page visit and link click take their IDs from the static properties below
		          // instead of inline literals, so these IDs always equal what PageVisitID and
		          // LinkClickID return.
		          ID = PageVisitID,
		          Name = "Page Visit", Description = "Event fired when a web page is visited",
		          ParameterName = "PageVisit",DBFieldName = "PageVisit", WebAnalyticsID = webAnalyticsID},
                new ParameterizedWebFulfillmentState{
		          ID = new Guid("b5debe21-b81f-499f-950d-0d9abd12b729"),
		          Name = "Form Submission", Description = "Event fired when an NORTALIA web form is submitted",
		          ParameterName = "FormSubmission",DBFieldName = "FormSubmission", WebAnalyticsID = webAnalyticsID},
                new ParameterizedWebFulfillmentState{
		          ID = LinkClickID,
		          Name = "Link Click", Description = "Event fired when a link on a web page is clicked",
		          ParameterName = "PageLinkClick",DBFieldName = "PageLinkClick", WebAnalyticsID = webAnalyticsID},
                new ParameterizedWebFulfillmentState{
		          ID = new Guid("da8f3571-4d46-42c7-b034-40885265ab39"),
                  Name = "Shopping Cart - Add Item", Description = "Event fired when an item is added to the shopping cart",
                  ParameterName = "add_cart_item",DBFieldName = "add_cart_item", WebAnalyticsID = webAnalyticsID},
                new ParameterizedWebFulfillmentState{
		          ID = new Guid("ad9abd1c-6c82-4892-b025-8f5190545d5c"),
                  Name = "Shopping Cart - Remove Item", Description = "Event fired when an item is removed from the shopping cart",
                  ParameterName = "remove_cart_item",DBFieldName = "remove_cart_item", WebAnalyticsID = webAnalyticsID},
                new ParameterizedWebFulfillmentState{
		          ID = new Guid("1f62f92d-0127-4cbd-9268-65c4e16f09b1"),
                  Name = "Shopping Cart - Update Quantity", Description = "Event fired when a shopping cart item's quantity is updated",
                  ParameterName = "update_cart_item_quantity",DBFieldName = "update_cart_item_quantity", WebAnalyticsID = webAnalyticsID},
                new ParameterizedWebFulfillmentState{
		          ID = new Guid("2559cbc0-66ec-4b2e-83f0-6874c0c08146"),
                  Name = "Shopping Cart - Update All Items", Description = "Event fired when a shopping cart is entirely updated",
                  ParameterName = "upsert_entire_cart",DBFieldName = "upsert_entire_cart", WebAnalyticsID = webAnalyticsID},
                new ParameterizedWebFulfillmentState{
		          ID = new Guid("e604d0a0-1563-4dc1-ae0a-b4160ec4d5a1"),
                  Name = "Shopping Cart - Clear", Description = "Event fired when a shopping cart is emptied",
                  ParameterName = "clear_cart",DBFieldName = "clear_cart", WebAnalyticsID = webAnalyticsID},
                new ParameterizedWebFulfillmentState{
		          ID = new Guid("c66a453e-9f4b-462b-9e08-58fcb207a6a2"),
                  Name = "Recent Items - Add Item", Description = "Event fired when an item is added to the list of recently viewed items",
                  ParameterName = "add_recentview_item",DBFieldName = "add_recentview_item", WebAnalyticsID = webAnalyticsID},
                new ParameterizedWebFulfillmentState{
		          ID = new Guid("ce0e74dc-ea89-4b8e-b8b5-5cdec5fad771"),
                  Name = "Recent Items - Remove Item", Description = "Event fired when an item is removed from the list of recently viewed items",
                  ParameterName = "remove_recentview_item",DBFieldName = "remove_recentview_item", WebAnalyticsID = webAnalyticsID},
                new ParameterizedWebFulfillmentState{
		          ID = new Guid("8d550677-31f6-40d4-b96b-197ad46fe060"),
                  Name = "Recent Items - Update All Items", Description = "Event fired when the recently viewed item list is entirely updated",
                  ParameterName = "upsert_recentview_param",DBFieldName = "upsert_recentview_param", WebAnalyticsID = webAnalyticsID},
                new ParameterizedWebFulfillmentState{
		          ID = new Guid("3a62dd6c-5d1d-4a1a-b68e-5d5f95501eb9"),
                  Name = "Recent Items - Clear", Description = "Event fired the list of recently viewed items is cleared",
                  ParameterName = "clear_recentview_param",DBFieldName = "clear_recentview_param", WebAnalyticsID = webAnalyticsID},
            });
        }

        /// <summary>
        /// Gets the parameter name of the default 'Link Click' page event.
        /// </summary>
        /// <value>
        /// The parameter name of the default 'Link Click' page event.
        /// </value>
        public static string LinkClickName
        {
            // This literal must match the ParameterName of the link-click entry in
            // GetDefaultPageEvents. The two strings are written separately, so changing only one
            // of them breaks the match.
            get { return "PageLinkClick"; }
        }

        /// <summary>
        /// Gets the ID of the default 'Link Click' page event.
        /// </summary>
        /// <value>
        /// The ID of the default 'Link Click' page event.
        /// </value>
        public static Guid LinkClickID
        {
            // A new Guid is parsed on every get, but from a constant string, so every call returns
            // an equal value. GetDefaultPageEvents uses it as the link-click event's ID.
            get { return new Guid("d2320061-9487-4c67-9c6c-3089d6914e53"); }
        }

        /// <summary>
        /// Gets the ID of the default 'Page Visit' page event.
        /// </summary>
        /// <value>
        /// The ID of the default 'Page Visit' page event.
        /// </value>
        public static Guid PageVisitID
        {
            // This works the same way as LinkClickID. GetDefaultPageEvents uses it as the
            // page-visit event's ID, so changing the literal changes the ID of every default
            // page-visit event created afterwards.
            get { return new Guid("fdab2f6b-8c79-4e68-9cfc-24c33704c029"); }
        }
    }
}
