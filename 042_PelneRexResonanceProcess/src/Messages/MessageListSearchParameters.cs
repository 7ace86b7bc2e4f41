/*
 * Carries paging, name filter, list type and sort settings for a message list search, serialized
 * as a data contract. Without changes, a search asks for the first page of 20 inbound and outbound
 * lists with any name, sorted by enabled state or modified date in descending order.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.Messages
{
    [DataContract]
    public class MessageListSearchParameters
    {
        public MessageListSearchParameters()
        {
            // Paging starts at 1, not 0, so the first page is CurrentPage 1.
            CurrentPage = 1;
            PageSize = 20;
            NameSearch = string.Empty;
            TypeFilter = MessageListTypeFilter.InboundAndOutbound;
            SearchOrder = MessageListSortOrder.EnabledOrModifedDate;
            SortDirection = MessageListSortDirection.Descending;
        }

        [DataMember]
        public Int32 CurrentPage { get; set; }

        [DataMember]
        public Int32 PageSize { get; set; }

        [DataMember]
        public String NameSearch { get; set; }

        [DataMember]
        public MessageListSortOrder SearchOrder { get; set; }

        [DataMember]
        public MessageListTypeFilter TypeFilter { get; set; }

        [DataMember]
        public MessageListSortDirection SortDirection { get; set; }
    }
}
