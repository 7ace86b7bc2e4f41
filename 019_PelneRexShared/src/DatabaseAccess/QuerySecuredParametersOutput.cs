namespace PelneRex.Shared.DatabaseAccess
{
    /// <summary>
    /// This enum is passed into the protective CommandText so we can specify the output
    /// format. 
    /// </summary>
    public enum QuerySecuredParametersOutput
    {
        /// <summary>
        /// Outputs the executable sql statement
        /// eg SELECT [PersonalizationID], [CacheKey], [CacheKey].value('declare default element namespace 
        /// "http://www.w3.org/1999/xhtml"; (./div/div/xref[1]/@toSection)[1]', 'nvarchar(max)') as 
        /// GetSectionContainString FROM [ResonanceCompiledPackage] WITH (NOLOCK) WHERE [PackageID] = @ParameterPackageID 
        /// AND ([CacheKey].exist('declare default element namespace "http://www.w3.org/1999/xhtml"; 
        /// ./div/div/xref[1][@toFtp=sql:variable("@ParameterExistParam1")]') = 1) ORDER BY [PersonalizationID]
        /// </summary>
        ExecutableQuery,

        /// <summary>
        /// Outputs the a non-executable statement that displays the parameterized values
        /// eg SELECT [PersonalizationID], [CacheKey], [CacheKey].value('declare default element namespace 
        /// "http://www.w3.org/1999/xhtml"; (./div/div/xref[1]/@toSection)[1]', 'nvarchar(max)') as 
        /// GetSectionContainString FROM [ResonanceCompiledPackage] WITH (NOLOCK) WHERE [PackageID] = @ParameterPackageID 
        /// AND ([CacheKey].exist('declare default element namespace "http://www.w3.org/1999/xhtml"; 
        /// ./div/div/xref[1][@toFtp=sql:variable("@ParameterExistParam1")]') = 1) ORDER BY [PersonalizationID]
        /// ;Execution Parameters: {"ParameterPackageID":"b73d705f-d594-4afc-9f44-703957e95ee2","ParameterExistParam1":"True"}]
        /// </summary>
        ProtectedQuery
    }
}
