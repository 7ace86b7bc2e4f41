/*
 * Wraps two JSON GET endpoints of a service under the "/api-op/" prefix and "v1" version: one
 * reads the health of a database and the other lists its tables. Both go through the inherited
 * request method and pass any exception up unchanged.
 */
using PelneRex.Resonance.Web.Shared.ModelService.Models.InSitu;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.ModelService
{
	public class InSituClient : MercuryClientBase
	{
		public InSituClient(string serviceAddress, string username, string password, string clientId)
						: base(serviceAddress, username, password, clientId)
		{
		}

		protected override string APIPrefixURI
		{
			get
			{
				return "/api-op/";
			}
		}

		protected override string APIVersion
		{
			get
			{
				return "v1";
			}
		}

		public DatabaseHealth GetDatabaseHealth(int databaseId)
		{
			try
			{
				return this.PerformAPIWebRequestJSON<DatabaseHealth>($"{this.APIVersion}/databases/{databaseId}/health", APIRequestVerb.Get, null, MediaType.None, true);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public List<InSituTable> GetTables(int databaseId)
		{
			try
			{
				// Here the database id goes in the query string, while the health call puts it in
				// the path.
				return this.PerformAPIWebRequestJSON<List<InSituTable>>($"{this.APIVersion}/tables?databaseId={databaseId}", APIRequestVerb.Get, null, MediaType.None, true);
			}
			catch (Exception)
			{
				throw;
			}
		}
	}
}
