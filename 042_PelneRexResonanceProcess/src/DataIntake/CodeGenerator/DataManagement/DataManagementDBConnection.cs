/*
 * Turns a connection string into separate server, database, user and password values, or keeps it
 * whole as a DSN when it carries the NORTALIA prefix. The constructor does all parsing and
 * validation, writing through the property setters. It throws a DataIntakeException naming the
 * first required key that is absent or empty. Each property raises a change notification only when
 * its value actually changes, and four of them carry short serialization keys.
 */
using System;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement
{
    public class DataManagementDBConnection : SerializorBase
    {

        /// <summary>
        /// Given an existing ADO.net connection string, determine the datasource, database and credentials
        /// </summary>
        /// <param name="connectionString"></param>
        public DataManagementDBConnection(string connectionString)
        {
            // A string starting with "NORTALIA" is stored whole as the DSN, and the other fields are
            // cleared with no validation.
            if (connectionString.StartsWith(("NORTALIA")))
            {
                // The prefix test is case-sensitive, so a lowercase prefix goes down the key/value
                // path instead; a null connectionString throws on StartsWith before either path
                // runs.
                DSN = connectionString;
                Server = null;
                Database = null;
                UserName = null;
                Password = null;
                return;
            }

            // A trailing or doubled ';' yields empty entries, which have no '=' and drop out at
            // the length check below.
            var parameters = connectionString.Split(';');
            foreach (var parameter in parameters)
            {
                // Only the first '=' separates key from value; entries without '=' are ignored.
                // Keys are compared ignoring case and surrounding spaces.
                var pair = parameter.Split(new[] { '=' }, 2);

                // Values are stored untrimmed, unknown keys are ignored, and a repeated key
                // overwrites the earlier one. Example: "Data Source = srv
                // ;Password=a=b;Password=c" gives Server " srv " and Password "c".
                if (pair.Length == 2)
                {
                    // Switch stetement for key
                    switch (pair[0].Trim().ToLowerInvariant())
                    {
                        case "data source":
                            Server = pair[1];
                            break;
                        case "initial catalog":
                            Database = pair[1];
                            break;
                        case "user id":
                            UserName = pair[1];
                            break;
                        case "password":
                            Password = pair[1];
                            break;
                    }
                }
            }
            // Only the prefixed path sets DSN, so after parsing it stays null and Server,
            // Database, UserName and Password carry the connection.
            DSN = null;
            // Check if Datasource is valid
            if (string.IsNullOrEmpty(Server))
            {
                // The checks run in a fixed order, so the first missing key decides the exception:
                // a string lacking both Initial Catalog and Password reports the catalog.
                throw DataIntakeException.MissingDataSourceParameterInConnectionString();
            }
            // Check if Initial Catalog is valid
            if (string.IsNullOrEmpty(Database))
            {
                throw DataIntakeException.MissingInitialCatalogParameterInConnectionString();
            }
            // Check if User ID is valid
            if (string.IsNullOrEmpty(UserName))
            {
                throw DataIntakeException.MissingUserIDParameterInConnectionString();
            }
            // Check if Password is valid
            if (string.IsNullOrEmpty(Password))
            {
                throw DataIntakeException.MissingPasswordParameterInConnectionString();
            }
        }

        private string _UserName;
        [SerializorProperty("un")]
        public string UserName
        {
            get
            {
                return _UserName;
            }
            // Assigning an equal string returns early, so no notification fires; every property in
            // this class follows the same pattern.
            set
            {
                if (_UserName == value)
                {
                    return;
                }
                _UserName = value;
                RaisePropertyChanged("UserName");
            }
        }

        private string _Password;
        [SerializorProperty("pwd")]
        public string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                if (_Password == value)
                {
                    return;
                }
                _Password = value;
                RaisePropertyChanged("Password");
            }
        }

        private string _Database;
        [SerializorProperty("db")]
        public string Database
        {
            get
            {
                return _Database;
            }
            set
            {
                if (_Database == value)
                {
                    return;
                }
                _Database = value;
                RaisePropertyChanged("Database");
            }
        }

        private string _Server;
        [SerializorProperty("svr")]
        public string Server
        {
            get
            {
                return _Server;
            }
            set
            {
                if (_Server == value)
                {
                    return;
                }
                _Server = value;
                RaisePropertyChanged("Server");
            }
        }

        private string _DSN;
        /// <summary>
        /// Unlike the other four properties, DSN has no SerializorProperty attribute.
        /// </summary>
        public string DSN
        {
            get
            {
                return _DSN;
            }
            set
            {
                if (_DSN == value)
                {
                    return;
                }
                _DSN = value;
                RaisePropertyChanged("DSN");
            }
        }
    }
}
