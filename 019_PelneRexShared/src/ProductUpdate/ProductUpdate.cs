/*
 * Data contract for one product update entry: a title, a description and a publication date.
 */
using System;
using System.Runtime.Serialization;


namespace PelneRex.Shared.ProductUpdate
{ 
    [DataContract]
    public class ProductUpdate
    {
        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public DateTime PublishedDate { get; set; }
    }
}
