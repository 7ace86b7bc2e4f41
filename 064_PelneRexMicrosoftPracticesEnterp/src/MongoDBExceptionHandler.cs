/*
 * Writes handled exceptions as documents into a MongoDB collection. The constructor stores the
 * connection string, database name and collection name, then calls Initialize, which builds the
 * client, database and collection handles. If that setup throws, the handler is marked disabled
 * and the error goes to Trace and the debugger log. Each handled exception is turned into a
 * JObject by the base class, written as compact JSON, parsed into a BsonDocument and passed to
 * InsertOneAsync, whose task is not awaited.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.Contracts;

using MongoDB.Driver;
using MongoDB.Bson;
using Newtonsoft.Json.Linq;

namespace PelneRex.Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Logging {
    [Common.Configuration.ConfigurationElementType(typeof(Configuration.MongoDBExceptionHandlerData))]
    public sealed class MongoDBExceptionHandler : JsonExceptionHandlerBase {
        public MongoDBExceptionHandler(string connectionString, string databaseName, string collectionName) {
            // Only the connection string and database name are asserted; the collection name is
            // not checked.
            Contract.Assert(!string.IsNullOrWhiteSpace(connectionString), "MongoDBExceptionHandler.MongoDBExceptionHandler ==> !string.IsNullOrWhiteSpace(connectionString)");
            Contract.Assert(databaseName != null, "MongoDBExceptionHandler.MongoDBExceptionHandler ==> databaseName != null");

            this.ConnectionString = connectionString;
            this.DatabaseName = databaseName;
            this.CollectionName = collectionName;
            // Initialize must run after the three names are assigned, because it reads them.
            this.Initialize();
        }

        public String CollectionName { get; }

        public String DatabaseName { get; }

        public String ConnectionString { get; }

        public IMongoClient Client { get; private set; }

        public IMongoDatabase Database { get; private set; }

        public IMongoCollection<BsonDocument> Collection { get; private set; }

        private bool IsDisabled { get; set; }

        protected override void HandleExceptionImplementation(Exception exception, Guid handlingInstanceId) {
            // IsDisabled is set only when Initialize failed, and from then on exceptions are
            // ignored.
            if (this.IsDisabled) return;

            var jsonObject = this.GetJObjectFromException(exception);

            BsonDocument bson;
            // If BSON cannot parse the JSON, TryParse returns false and nothing is written.
            if (BsonDocument.TryParse(jsonObject.ToString(Newtonsoft.Json.Formatting.None), out bson)) {
                this.Collection.InsertOneAsync(bson);
            }
        }

        private void Initialize() {
            // Sync is static, so initialization is serialized across all instances.
            lock (Sync) {
                try {
                    var url = new MongoUrl(this.ConnectionString);
                    this.Client = new MongoClient(url);
                    this.Database = this.Client.GetDatabase(this.DatabaseName);
                    this.Collection = this.Database.GetCollection<BsonDocument>(this.CollectionName);
                }
                catch (Exception ex) {
                    this.IsDisabled = true;

                    var message = typeof(MongoDBExceptionHandler).FullName + '.' + nameof(this.Initialize) + Environment.NewLine + ex;

                    Trace.TraceError(message);
                    Debugger.Log(0, "ExceptionHandling.Logging.MongoDB", message);
                }
            }
        }

        private static readonly object Sync = new object();
    }
}
