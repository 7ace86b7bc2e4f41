namespace PelneRex.Shared.DataModels.Cluster
{
    /// <summary>
    /// A registered housekeeper (table op_Housekeepers): the class to load and its configuration.
    /// </summary>
    public class OpHousekeeper
    {
        public string Name { get; set; }
        public string AssemblyName { get; set; }
        public string ClassName { get; set; }
        public string Configuration { get; set; }
        public bool IsActive { get; set; }
    }
}
