namespace PelneRex.Shared.SessionStorage
{
    /// <summary>
    /// CollectionPersistence.GetObjectCollection on the operational database's connection string
    /// (the string the collection is read from).
    /// </summary>
    public static class CollectionPersistenceExtensions
    {
        public static T GetObjectCollection<T>(this string connection) where T : PelneRex.Shared.Serialization.ISerializationCollection
        {
            return CollectionPersistence.GetObjectCollection<T>(connection);
        }
    }
}
