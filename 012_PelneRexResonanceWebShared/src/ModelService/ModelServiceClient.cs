using Newtonsoft.Json;
using PelneRex.Resonance.Web.Shared.ModelService.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using PelneRex.Shared.Configuration;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared.ModelService;

/// <summary>
/// Predict-Cluster-Segment-Retrieve-Production-build-of-Models
/// Controler to talk to Mercurty ModelService
/// </summary>
[Localizable(false)]
public class ModelServiceClient : MercuryClientBase
{
    #region Construction
    /// <summary>
    /// Create a new instance of the <see cref="ModelServiceClient"/> class.
    /// </summary>
    /// <param name="serviceAddress">Uri of the recommender service.</param>
    /// <param name="clientId">The client id for security checks made by the api.</param>
    public ModelServiceClient(string serviceAddress, string clientId) :
        base(serviceAddress, clientId)
    {
    }

    /// <summary>
    /// Create a new instance of the <see cref="ModelServiceClient"/> class.
    /// </summary>
    /// <param name="serviceAddress">The address of the recommendation service.</param>
    /// <param name="username">Username to authenticate to the recommender api service.</param>
    /// <param name="password">Password to authenticate to the recommender api service.</param>
    /// <param name="clientId">The client launch id for security checks made by the api.</param>
    public ModelServiceClient(string serviceAddress, string username, string password, string clientId) :
        base(serviceAddress, username, password, clientId)
    {
    }
    #endregion
    #region Properties
    /// <summary>
    /// Gets the api controller URI
    /// </summary>
    protected override string APIPrefixURI
    {
        get { return "/api-ml/"; }
    }

    /// <summary>
    /// Gets the api version controller URI
    /// </summary>
    protected override string APIVersion
    {
        get { return "v3"; }
    }

    #endregion
    #region Methods
    /// <summary>
    /// Get a new instance of the health check result
    /// </summary>
    /// <returns></returns>
    protected override MercuryHealthCheck GetHealthcheckResult()
    {
        // Every flag starts false and Version empty, so a check that fails part way reports
        // failure for the steps it did not reach.
        return new AMLHealthCheck()
        {
            Connectivity = false,
            ServiceAvailability = false,
            IsCorrectVersion = false,
            Version = string.Empty,
            CredentialsCheck = false
        };
    }

    /// <summary>
    /// Executes specific MerucryServer instance healthcheck
    /// </summary>
    /// <param name="healthCheck">MercuryHealthCheck reference instance</param>
    protected override void ExecuteServiceHealthcheck(MercuryHealthCheck healthCheck)
    {
        // Only an AMLHealthCheck instance is filled in; any other health check type passes through
        // unchanged.
        var modellerHealthCheck = healthCheck as AMLHealthCheck;

        if( modellerHealthCheck != null )
        {
            try
            {
                // The version endpoint is asked for plain text and called with the final argument
                // false, unlike the data calls, which pass true.
                HttpResponseMessage response = GetHttpResponse(APIVersion + "/sysinfo/apiserver-version", APIRequestVerb.Get, null, MediaType.Text, MediaType.None, false);
                // The stream is awaited synchronously through Task.Run, so a failure surfaces
                // wrapped in an AggregateException, handled by the first catch below.
                Stream outputStream = Task.Run(() => response.Content.ReadAsStreamAsync()).Result;
                string responseContent = string.Empty;

                using (StreamReader responseReader = new StreamReader(outputStream))
                {
                    responseContent = responseReader.ReadToEnd();
                }

                if (response.IsSuccessStatusCode)
                {
                    modellerHealthCheck.Version = responseContent;
                    // The guard needs at least three characters and a '-' at index 2 or later, as
                    // the build date in the sample text has; a reply without one skips parsing and
                    // falls through to the "Unable to parse" message below. Note the substring
                    // ends at the first space from index 2, so a reply with a '-' but no space
                    // after index 2 makes IndexOf return -1 and Substring throw, which the general
                    // catch reports as a version test error.
                    if ((responseContent.Length > 2) && (responseContent.IndexOf('-', 2) > 0))
                    {
                        // For "v1.4.12 (Build date: 2019-06-21 05:52:46 UTC)" this takes
                        // "v1.4.12"; a "-SNAPSHOT" suffix is removed so "v1.4.12-SNAPSHOT" also
                        // yields "v1.4.12" before the leading 'v' is stripped.
                        string versionToCheck = responseContent.Substring(0, responseContent.IndexOf(' ', 2)).Replace("-SNAPSHOT", "");          // example of string to parse "v1.4.12 (Build date: 2019-06-21 05:52:46 UTC)"
                        if (versionToCheck.StartsWith('v'))
                        {
                            versionToCheck = versionToCheck.Substring(1);
                        }
                        // Version.TryParse needs two to four numeric parts, so "1.4.12" parses as
                        // 1.4.12 while a text like "1" or "1.4.x" fails and leaves
                        // IsCorrectVersion false.
                        if (Version.TryParse(versionToCheck, out Version baseVersion))
                        {
                            // Any version equal to or newer than APISupportVersion passes; an
                            // older one sets its own message, which keeps the generic parse
                            // message below from overwriting it.
                            if ((baseVersion.CompareTo(APISupportVersion) >= 0))
                            {
                                modellerHealthCheck.IsCorrectVersion = true;
                            }
                            else
                            {
                                healthCheck.ErrorMessage = @"The current AML API version is no longer supported, please upgrade the service to the latest version.";
                            }
                        }
                    }
                    // Reached both when the text could not be parsed and when parsing was skipped,
                    // but only fills the message if no more specific one was set above.
                    if(!modellerHealthCheck.IsCorrectVersion && string.IsNullOrWhiteSpace(healthCheck.ErrorMessage) )
                    {                    
                        healthCheck.ErrorMessage = "Unable to parse the AML API version";
                    }
                }
                else
                {
                    healthCheck.ErrorMessage = $"Version check returned an error code ({response.StatusCode.ToString()}). {(!string.IsNullOrWhiteSpace(response.ReasonPhrase) ? response.ReasonPhrase + ". " : string.Empty)}[{response.ToString()}]";
                }
            }
            catch (AggregateException aEx)
            {
                StringBuilder msg = new(128);
                msg.Append("Version test returned an error");
                if( aEx.InnerExceptions != null )
                {
                    foreach( Exception innerEx in aEx.InnerExceptions )
                    {
                        msg.Append($". {innerEx.Message}");
                    }
                }
                healthCheck.ErrorMessage = msg.ToString();
            }
            catch (Exception ex)
            {
                healthCheck.ErrorMessage = "Version test returned an error. " + ex.Message;
            }
        }        
    }

    /// <summary>
    /// Get a list of clusters that make up a model
    /// </summary>
    /// <param name="modelID"></param>
    /// <returns></returns>
    public List<ClusterCentroids> GetClusters(string modelID)
    {
        try
        {
            return this.PerformAPIWebRequestJSON<List<ClusterCentroids>>(APIVersion + $"/models/{modelID}/clusters", APIRequestVerb.Get, null, MediaType.None, true);       
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Get a list of published models
    /// </summary>
    /// <param name="searchParameters"></param>
    /// <returns></returns>
    public List<PublishedModel> GetPublishedModels(List<SearchParameter> searchParameters)
    {
        try
        {
            return this.PerformAPIWebRequestJSON<List<PublishedModel>>(APIVersion + $"/models/published", APIRequestVerb.Post, JsonConvert.SerializeObject(searchParameters), MediaType.JSON, true);
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Create a new dataset config and retrieve the config ID
    /// </summary>
    /// <param name="request">The request object</param>
    /// <param name="filename">The name of teh file being uploaded that this config will be associated with</param>
    /// <returns>The config ID of the newly created dataset config</returns>
    public string CreateDatasetConfig(DatasetConfigRequest request, string filename)
    {
        try
        {
            return this.PerformAPIWebRequestJSON<StatusResponse>(APIVersion + $"/dataset-configs?fileName={filename}", APIRequestVerb.Post, JsonConvert.SerializeObject(request), MediaType.JSON, true)?.statusMessage?.statusDetails;
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Finds a training project name that is not yet in use on the service
    /// </summary>
    /// <returns>The first available name</returns>
    public string GetNextAvailableName(string name)
    {
        try
        {
            string candidate = name;
            // Tries the plain name first, then "name (1)" up to "name (99)", one request per
            // attempt, so at most 100 round trips before giving up.
            for (int i = 1; i < 100; i++ )
            {
                HttpResponseMessage response = GetHttpResponse(APIVersion + $"/training-projects/check-name-availability", APIRequestVerb.Post, 
                    ConvertMessageBodyStringToContent(APIRequestVerb.Post, JsonConvert.SerializeObject(new ProjectName()
                    {
                        name = candidate
                    }), MediaType.JSON, false), MediaType.JSON, MediaType.JSON, true);

                // A success status from the availability check is taken to mean the name is free;
                // any other status moves on to the next candidate.
                if(response.IsSuccessStatusCode)
                {
                    return candidate;
                }
                // Suffixes are always built from the original name, so candidates are "Sales (1)",
                // "Sales (2)" and not "Sales (1) (2)".
                candidate = $"{name} ({i})";
            }            
            throw new InteractionException("Unable to find a unqique name for the training project");
        }
        catch (Exception)
        {
            throw;
        }
    }

     /// <summary>
    /// Create a dataset instance in Modeller and gets the resulting ID for it.
    /// </summary>
    /// <param name="dataConfigId">The dataset config ID the data is associated with.</param>
    /// <param name="fileName">The name of the file being uploaded.</param>
    /// <param name="fileStream">The stream of data to upload</param>
    public DatasetInstanceResponse CreateDatasetInstance(string dataConfigId, string fileName, Stream fileStream)
    {
        try
        {
            return this.PerformAPIFileRequestJSON<DatasetInstanceResponse>(APIVersion + $"/datasets/file?configId={dataConfigId}&dataType=GENERIC", fileName, fileStream, true);
        }
        catch (Exception)
        {
            throw;
        }
    }

    public List<DataInstanceColumn> GetDatasetColumnInfo(string datasetInstanceID)
    {
        try
        {
            return this.PerformAPIWebRequestJSON<List<DataInstanceColumn>>(APIVersion + $"/datasets/{datasetInstanceID}/columns", APIRequestVerb.Get, null, MediaType.None, true);
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Create a new training project in Mercury ML
    /// </summary>
    /// <param name="project">The project to create</param>
    /// <returns>The created project</returns>
    public TrainingProject CreateTrainingProject(TrainingProject project)
    {
        try
        {
            // The model name is replaced with a free one before the create request, so the
            // caller's project object is changed even if creation then fails.
            project.modelName = GetNextAvailableName(project.modelName);
            return this.PerformAPIWebRequestJSON<TrainingProject>(APIVersion + $"/training-projects", APIRequestVerb.Post, JsonConvert.SerializeObject(project), MediaType.JSON, true);
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Create a new Clustering Decision Tree Project in Mercury ML
    /// </summary>
    /// <param name="project">The project to create</param>
    /// <returns>The created project</returns>
    public ClusteringDecisionTreeProject CreateClusteringDecisionTreeProject(ClusteringDecisionTreeProjectRequest project)
    {
        try
        {
            // Same renaming as for training projects; the request object passed in is changed.
            project.modelName = GetNextAvailableName(project.modelName);
            return this.PerformAPIWebRequestJSON<ClusteringDecisionTreeProject>(APIVersion + $"/training-projects/clustering-decision-trees", APIRequestVerb.Post, JsonConvert.SerializeObject(project), MediaType.JSON, true);
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Get a Clustering Decision Tree project from Mercury
    /// </summary>
    /// <param name="projectID">The project ID to fetch</param>
    /// <returns>The Clustering Decision Tree Project retrieved</returns>
    public ClusteringDecisionTreeProject GetClusteringDecisionTreeProject(string projectID)
    {
        try
        {
            return this.PerformAPIWebRequestJSON<ClusteringDecisionTreeProject>(APIVersion + $"/training-projects/clustering-decision-trees/{projectID}", APIRequestVerb.Get, null, MediaType.JSON, true);
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Get a Clustering Decision Tree rules string from Mercury
    /// </summary>
    /// <param name="projectID">The project ID to fetch</param>
    /// <returns>The Clustering Decision Tree string</returns>
    public string GetClusteringDecisionTree(string projectID)
    {
        try
        {
            return this.PerformAPIWebRequest(APIVersion + $"/training-projects/clustering-decision-trees/{projectID}/rules?annotationFlag=true&type=Text", APIRequestVerb.Get, null, MediaType.Text, MediaType.None, true);            
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Run a training project
    /// </summary>
    /// <param name="projectId">The ID of the project to run</param>
    /// <returns>The run result object</returns>
    public ProjectRunResponse RunTrainingProject(string projectId)
    {
        try
        {
            return this.PerformAPIWebRequestJSON<ProjectRunResponse>(APIVersion + $"/training-projects/{projectId}/run", APIRequestVerb.Post, null, MediaType.JSON, true);
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Get a training task
    /// </summary>
    /// <param name="projectId">The id of the training task to get</param>
    /// <returns>The training task</returns>
    public TrainingTask GetTrainingTask(string projectId)
    {
        try
        {
            return this.PerformAPIWebRequestJSON<TrainingTask>(APIVersion + $"/training-task/{projectId}", APIRequestVerb.Get, null, MediaType.None, true);
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Get the top training task solution from a training task
    /// </summary>
    /// <param name="taskID">The task id to get</param>
    /// <returns>The training task solution</returns>
    public TrainingSolutionSummary GetTopTrainingTaskSolution(string taskID)
    {
        try
        {
            // Sorted by rank ascending, so the first solution on page one is the top-ranked one;
            // only the first five are fetched.
            TrainingTaskSolutionSearchArgs searchArgs = new TrainingTaskSolutionSearchArgs()
            {
                pageSelector = new PageSelector()
                {
                    pageNumber = 1,
                    pageSize = 5
                },
                sortParams = new List<SortParam>()
                {
                    new SortParam()
                    {
                        sortField = "rank",
                        sortDirection = SortDirection.ASCENDING.ToString()
                    }
                }
            };

            // The version is written inline here rather than taken from APIVersion, so it stays
            // "v3" even if APIVersion changes.
            TrainingTaskSolutions solutions = this.PerformAPIWebRequestJSON<TrainingTaskSolutions>($"v3/training-task/{taskID}/solutions", APIRequestVerb.Post, JsonConvert.SerializeObject(searchArgs), MediaType.JSON, true);
            // Returns null when the service returns no body or no solutions.
            return solutions?.solutions?.FirstOrDefault();
        }
        catch (Exception)
        {
            throw;
        }
    }
 
    /// <summary>
    /// Publish a training task
    /// </summary>
    /// <param name="solutionID">The training task Solution ID that we want to publish</param>
    /// <returns>A message of the result</returns>
    public string PublishModel(string solutionID)
    {
        try
        {
            return this.PerformAPIWebRequestJSON<StatusResponse>(APIVersion + $"/training-solution/{solutionID}/publish", APIRequestVerb.Post, null, MediaType.None, true)?.statusMessage?.statusDetails;
        }
        catch (Exception)
        {
            throw;
        }
    }

    public List<List<string>>GetPredictResults(string publishedModelID, List<string> columnHeaders, List<List<string>> inputs, string keyName)
    {
        try
        {
            // An empty input list or empty header list returns an empty result without calling the
            // service; a null list throws instead.
            if( !inputs.Any() || !columnHeaders.Any() )
            {
                return new List<List<string>>();
            }

            // Builds CSV text: a header row unquoted, then one line per input row with every value
            // wrapped in double quotes. For headers [id, age] and row [7, 30] this gives "id,age"
            // then "\"7\",\"30\"".
            var inputText = new StringBuilder(128);
            for( int columnsIndex = 0; columnsIndex < columnHeaders.Count; columnsIndex++ )
            {
                if( columnsIndex > 0 )
                {
                    inputText.Append(',');
                }
                inputText.Append(columnHeaders[columnsIndex]);
            }
            // Each row starts with a new line, so the text never ends with a trailing newline
            // after the last row.
            foreach( List<string> row in inputs )
            {
                inputText.AppendLine();
                for( int rowIndex = 0; rowIndex < row.Count; rowIndex++ )
                {
                    if( rowIndex > 0 )
                    {
                        inputText.Append(',');
                    }
                    inputText.Append($"\"{row[rowIndex]}\"");
                }
            }

            // output is expecting a header on each column. Note that this is an async call to the service away.
            string outputText= PerformAPIWebRequest($"{APIVersion}/models/{publishedModelID}/predict-bulk?id-column={keyName}", APIRequestVerb.Post, inputText.ToString(), MediaType.Text, MediaType.Text, false, true);

            // convert it back so it can be easily used...
            var outputs = outputText.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
            // Every output line becomes one list, including the header line and any empty lines,
            // which come back as a list holding one empty string.
            var result = new List<List<string>>();
            foreach (var item in outputs)
            {
                // Split on a plain comma, so a quoted value containing a comma is broken into
                // several cells.
                result.Add(item.Split(',').ToList());
            }

            return result;
        }
        catch (Exception)
        {
            throw;
        }
    }


    /// <summary>
    /// Run a prediction against a trained model in AML
    /// </summary>
    /// <param name="publishedModelID">The published model to test</param>
    /// <param name="inputHeaders">The column headers to set for the input</param>
    /// <param name="inputs">The array of input values to test</param>
    /// <returns>List of results including any compared attributes</returns>
    public List<RecommendResult> GetPredictRecommendResults(string publishedModelID, List<string> inputHeaders, List<List<string>> inputs)
    {
        try
        {
            if (inputs == null || !inputs.Any())
            {
                return new List<RecommendResult>();
            }
            if (inputHeaders == null || !inputHeaders.Any())
            {
                return new List<RecommendResult>();
            }

            var inputText = new StringBuilder(128);
            inputText.AppendLine(string.Join(",", inputHeaders));
            foreach (var input in inputs)
            {
                // Unlike the header, each value is quoted; a value holding a quote character is
                // not escaped.
                inputText.AppendLine(string.Join(",", input.Select(i => "\"" + i + "\"")));
            }

            // Batch output is expecting a header on each column
            // note that this is an async call to the service away.
            var outputText = this.PerformAPIWebRequest(APIVersion + $"/models/{publishedModelID}/predict-bulk", APIRequestVerb.Post, inputText.ToString(), MediaType.Text, MediaType.Text, false, true);

            // convert it back so it can be easily used...
            var outputs = outputText.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
            var results = new List<RecommendResult>();

            // The first line is the header; with only one line nothing is returned.
            if (outputs.Length > 1) //1st row is the input headers
            {
                RecommendResult outputItem = null;
                for (int ri = 1; ri < outputs.Length; ri++) //Start from 2nd
                {
                    if (!string.IsNullOrWhiteSpace(outputs[ri]))
                    {
                        var outputColumns = outputs[ri].Split(',');

                        // Each bulk line must be customer, product, rank, score; any other column
                        // count aborts the whole call with an exception.
                        if (outputColumns.Length == 4)
                        {
                            string customerID = outputColumns[0];
                            string productID = outputColumns[1];
                            string rankInString = outputColumns[2];
                            string scoreInString = outputColumns[3];

                            // Consecutive lines for the same customer are grouped into one result;
                            // if the same customer appears again after another one, a second
                            // result is started for it.
                            if ((outputItem == null) || (outputItem.CustomerID != customerID))
                            {
                                outputItem = new RecommendResult()
                                {
                                    CustomerID = customerID,
                                    Results = new List<RecommendRankResult>()
                                };

                                results.Add(outputItem);
                            }

                            int rank = 0;
                            double score = 0;
 
                            // A rank or score that fails to parse is kept as 0 rather than
                            // rejected.
                            int.TryParse(rankInString, out rank);
                            double.TryParse(scoreInString, out score);

                            outputItem.Results.Add(new RecommendRankResult()
                            {
                                ProductID = productID,
                                Rank = rank,
                                Score = score
                            });
                        }
                        else
                        {
                            throw new InteractionException("Unexpected number of recommend outputs");
                        }

                    }
                }
            }

            return results;
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Run a prediction against a trained model in AML
    /// </summary>
    /// <param name="publishedModelID">The published model to test</param>
    /// <param name="inputHeaders">The column headers to set for the input</param>
    /// <param name="inputs">An array of input values to test</param>
    /// <returns>Results including any compared attributes</returns>
    public RecommendResult GetPredictRecommendResults_Realtime(string publishedModelID, List<string> inputHeaders, List<string> inputs)
    {
        try
        {
            // Returns null, not an empty result, for missing inputs, unlike the bulk method.
            if (inputs == null || !inputs.Any())
            {
                return null;
            }
            if (inputHeaders == null || !inputHeaders.Any())
            {
                return null;
            }

            var inputText = new StringBuilder(128);
            inputText.AppendLine(string.Join(",", inputHeaders));
            inputText.AppendLine(string.Join(",", inputs.Select(i => "\"" + i + "\"")));

            // Batch output is expecting a header on each column
            // note that this is an async call to the service away.
            var outputText = this.PerformAPIWebRequest(APIVersion + $"/models/{publishedModelID}/predict-real-time", APIRequestVerb.Post, inputText.ToString(), MediaType.Text, MediaType.Text, false, true);

            // convert it back so it can be easily used...
            var outputs = outputText.Split(new string[] { "\r\n", "\r", "\n" }, System.StringSplitOptions.None);
            // One result for the single input row; CustomerID is not set since real-time lines
            // carry no customer column.
            RecommendResult outputItem = new RecommendResult()
            {
                Results = new List<RecommendRankResult>()
            };

            if (outputs.Length > 1) //1st row is the input headers
            {
                for (int ri = 1; ri < outputs.Length; ri++) //Start from 2nd
                {
                    if (!string.IsNullOrWhiteSpace(outputs[ri]))
                    {
                        var outputColumns = outputs[ri].Split(',');

                        // Real-time lines must be product, rank, score; any other column count
                        // aborts with an exception.
                        if (outputColumns.Length == 3)
                        {                            
                            string productID = outputColumns[0];
                            string rankInString = outputColumns[1];
                            string scoreInString = outputColumns[2];

                            int rank = 0;
                            double score = 0;

                            int.TryParse(rankInString, out rank);
                            double.TryParse(scoreInString, out score);

                            outputItem.Results.Add(new RecommendRankResult()
                            {
                                ProductID = productID,
                                Rank = rank,
                                Score = score
                            });
                        }
                        else
                        {
                            throw new InteractionException("Unexpected number of recommend outputs");
                        }

                    }
                }
            }

            return outputItem;
        }
        catch (Exception)
        {
            throw;
        }
    }



    /// <summary>
    /// Run a prediction against a trained model in AML
    /// </summary>
    /// <param name="publishedModelID">The published model to test</param>
    /// <param name="inputHeaders">The column headers to set for the input</param>
    /// <param name="inputs">An array of input values to test</param>
    /// <returns>Results including any compared attributes</returns>
    public List<List<string>> GetPredictResults_Realtime(string publishedModelID, List<string> inputHeaders, List<string> inputs)
    {
        try
        {
            if (inputs == null || !inputs.Any())
            {
                return null;
            }
            if (inputHeaders == null || !inputHeaders.Any())
            {
                return null;
            }

            var inputText = new StringBuilder(128);
            inputText.AppendLine(string.Join(",", inputHeaders));
            inputText.AppendLine(string.Join(",", inputs.Select(i => "\"" + i + "\"")));

            // Batch output is expecting a header on each column
            // note that this is an async call to the service away.
            var outputText = this.PerformAPIWebRequest(APIVersion + $"/models/{publishedModelID}/predict-real-time", APIRequestVerb.Post, inputText.ToString(), MediaType.Text, MediaType.Text, false, true);

            // convert it back so it can be easily used...
            var outputs = outputText.Split(new string[] { "\r\n", "\r", "\n" }, System.StringSplitOptions.None);
            List<List<string>> results = new List<List<string>>();
            
            // Here the header line is kept, since the loop starts at zero, while blank lines are
            // dropped; a reply of one line alone gives an empty list.
            if (outputs.Length > 1)
            {
                for (int ri = 0; ri < outputs.Length; ri++)
                {
                    if (!string.IsNullOrWhiteSpace(outputs[ri]))
                    {
                        results.Add(outputs[ri].Split(',').ToList());                       
                    }
                }
            }

            return results;
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// List of models on the service
    /// </summary>
    /// <returns></returns>
    public List<string> GetModels()
    {
        try
        {
            // Model listing, lookup, delete and upload use the "v1" path rather than APIVersion.
            return this.PerformAPIWebRequestJSON<List<string>>("v1/models", APIRequestVerb.Get, null, MediaType.None, true);
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Checks if a model has been uploaded on to AKS.
    /// </summary>
    /// <param name="modelName"></param>
    /// <returns></returns>
    public bool ModelExists(string modelName)
    {
        try
        {
            HttpResponseMessage response = this.GetHttpResponse("v1/models/" + modelName, APIRequestVerb.Head, null, MediaType.None, MediaType.None, true);
            // Success means the model exists and NotFound means it does not; any other status is
            // treated as an error rather than as absent.
            if(response.IsSuccessStatusCode)
            {
                return true; 
            }
            else if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
            {
                return false;
            }
            else
            {
                throw new InteractionException(string.Format("Unexpected return code: {0}. {1}", response.StatusCode.ToString(), response.ReasonPhrase));
            }
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Delete a model from ModelService
    /// </summary>
    /// <param name="modelName">The name of the model</param>
    /// <returns>True if removed</returns>
    public bool DeleteModel(string modelName)
    {
        try
        {
            HttpResponseMessage response = this.GetHttpResponse("v1/models/" + modelName, APIRequestVerb.Delete, null, MediaType.JSON, MediaType.None, true);
            // NotFound returns false so deleting an absent model is not an error; other failures
            // throw.
            if(response.IsSuccessStatusCode)
            {
                return true;
            }
            else if(response.StatusCode == System.Net.HttpStatusCode.NotFound)
            {
                return false;
            }
            else
            {
                throw new InteractionException(string.Format("Unexpected return code: {0}. {1}", response.StatusCode.ToString(), response.ReasonPhrase));
            }
            
        }
        catch (Exception)
        {
            throw;
        }
    }


    /// <summary>
    /// Reads the whole file as text and sends it as the model body.
    /// </summary>
    public void UploadModel(string fileName, string modelName)
    {
        try
        {
            if (File.Exists(fileName))
            {
                string trailStr = File.ReadAllText(fileName);
                // First check if model has been uploaded...
                bool isExists = this.ModelExists(modelName);

                if (isExists)
                {
                    var result = this.PerformAPIWebRequest("v1/models/" + modelName, APIRequestVerb.Put, trailStr, MediaType.JSON, MediaType.XML, true);
                   
                }
                else
                {
                    var result = this.PerformAPIWebRequest("v1/models/" + modelName, APIRequestVerb.Post, trailStr, MediaType.JSON, MediaType.XML, true);
                }
            }
            else
            {
                // A missing file throws before any request is made.
                throw new InteractionException(string.Format("File {0} does not exist", fileName));
            }
        }
        catch (Exception)
        {
            throw;
        }
        
    }

    /// <summary>
    /// Predicts the probability of activation for a given visitor by its data profile mapping.
    /// A model that supports all columns of the data profile
    /// </summary>
    /// <param name="dataProfile">Data profile object</param>
    /// <param name="visitorID">Visitor ID</param>
    /// <param name="pagePublishID">The page publish ID of the campaign being retrieved</param>
    /// <param name="visitDate">The date of the visit</param>
    /// <param name="publishedID">The published ID of the campaign</param>
    /// <param name="visitorDetails">The visit details</param>
    /// <param name="isDirectPublish">Whether the campaign is a direct publish</param>
    /// <returns>Probability of activation</returns>
    public int? Predict(ModelDataProfile dataProfile, string visitorID, int pagePublishID, Guid publishedID, XElement visitorDetails, DateTime visitDate, bool isDirectPublish)
    {
        try
        {
            if (dataProfile == null)
            {
                throw new InteractionException("No data profile object");
            }

            // The export text is built with the current time as well as the visit date, so the
            // same visit can produce different input at different times.
            string strInput = dataProfile.GetExportText(visitorID, DateTime.Now, visitDate, visitorDetails, ",");
            string strServiceURL = string.Empty;

            // The route is chosen by the data profile's own IsDirectPublish flag; the
            // isDirectPublish parameter is not used.
            if (dataProfile.IsDirectPublish)
            {
                strServiceURL = publishedID.ToString();
            }
            else
            {
                // A non-direct publish is addressed as publishedID followed by "_" and the page
                // publish ID.
                strServiceURL = publishedID.ToString() + "_" + pagePublishID.ToString();
            }
            
            var prediction = this.PerformAPIWebRequestJSON<List<string>>("v1/predict/" + strServiceURL, APIRequestVerb.Post, strInput, MediaType.JSON);
            int? predictionValue = null;
            // Only the first value of the reply is used, and only if it parses as a whole number;
            // otherwise the result is null.
            if (prediction != null && prediction.Any() && int.TryParse(prediction.First(), out int temp) )
            {
                predictionValue = temp;
            }

            return predictionValue;
        }
        catch (Exception)
        {
            // Every failure, including a missing data profile, is reported as null rather than
            // thrown.
            return null;
        }
    }



    #endregion
}

public class ModelTokenResp
{
    public string token { get; set; }
    public string refreshToken { get; set; }
    public string oauth2ClientId { get; set; }
}
