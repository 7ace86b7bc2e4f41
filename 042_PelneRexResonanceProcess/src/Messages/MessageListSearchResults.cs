/*
 * Returns one page of message list search items with its page number, size and total page count. A
 * new instance describes page 1 of 1 with a page size of 20 and an empty result list, so Results
 * is never null by default.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.Messages
{
    public class MessageListSearchResults
    {
        public MessageListSearchResults()
        {
            CurrentPage = 1;
            PageSize = 20;
            NumberOfPages = 1;
            Results = new List<MessageListSearchItem>();
        }

        [DataMember]
        public Int32 CurrentPage { get; set; }

        [DataMember]
        public Int32 PageSize { get; set; }

        [DataMember]
        public Int32 NumberOfPages { get; set; }

        [DataMember]
        public List<MessageListSearchItem> Results { get; set; }
    }
}
