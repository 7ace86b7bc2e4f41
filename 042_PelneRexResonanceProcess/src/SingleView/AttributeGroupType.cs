namespace PelneRex.Resonance.Process.SingleView
{
    /// <summary>
    /// Defines various groupings by nature that can be supported within the single view storage
    /// </summary>
    public enum AttributeGroupType
    {
        /// <summary>
        /// CustomerDetails
        /// </summary>
        CustomerDetails = 0,
        /// <summary>
        /// AddressDetails
        /// </summary>
        AddressDetails = 1,
        /// <summary>
        /// Products
        /// </summary>
        Products = 2,
        /// <summary>
        /// Transactions
        /// </summary>
        Transactions = 3,
        /// <summary>
        /// Orders
        /// </summary>
        Orders = 4,
        /// <summary>
        /// Sales
        /// </summary>
        Sales = 5,
        /// <summary>
        /// Other
        /// </summary>
        Other = 6
    }

    /// <summary>
    /// Defines the views available for attributes
    /// </summary>
    public enum AttributeGroupViewType
    {
        /// <summary>
        /// properties view
        /// </summary>
        PropertiesView = 0,
        /// <summary>
        /// table view
        /// </summary>
        TableView = 1
    }

    /// <summary>
    /// Defines various attribute types that can be supported within the single view storage
    /// </summary>
    public enum AttributeType
    {
        /// <summary>
        /// Name
        /// </summary>
        Name = 0,
        /// <summary>
        /// Address
        /// </summary>
        Address = 1,
        /// <summary>
        /// Email
        /// </summary>
        EmailAddress = 2,
        /// <summary>
        /// Phone
        /// </summary>
        Phone = 3,
        /// <summary>
        /// Product Name
        /// </summary>
        ProductName = 4,
        /// <summary>
        /// Product Description
        /// </summary>
        ProductDescription = 5,
        /// <summary>
        /// Other kind of attribute
        /// </summary>
        Other = 6
    }

    /// <summary>
    /// Defines the available customer view event types that can be supported within the single view storage
    /// </summary>
    public enum CustomerViewEventType
    {
        /// <summary>
        /// Activity event
        /// </summary>
        InteractionActivity =           0,
        /// <summary>
        /// Interaction event
        /// </summary>
        InteractionEvent =              1,
        /// <summary>
        /// Page visit event
        /// </summary>
        PageVisit =                     2,
        /// <summary>
        /// Realtime event
        /// </summary>
        RealtimeEvent =                 3
    };

    /// <summary>
    /// Defines which relative direction to order by a specific set of columns
    /// </summary>
    public enum OrderByDirection
    {
        /// <summary>
        /// Ascending
        /// </summary>
        Ascending,
        /// <summary>
        /// Descending
        /// </summary>
        Descending
    }
}
