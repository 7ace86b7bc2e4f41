/*
 * Supplies the shared state and helpers that data management blocks build on: a numeric block ID,
 * the input schema, and producer and consumer connection lists that link blocks into a graph.
 * AddConsumer creates one connection object and registers it on both blocks, so the two lists
 * share it. Subclasses implement GetDataManagementXML and GetOutputSchema and call AddLayout to
 * place their node on a grid; the unserialized OutputSchema field is left for subclasses to fill.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Linq;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks
{
    public abstract class DataManagementBlockBase : SerializorBase, IDataManagementBlock
    {
        /// <summary>
        /// Left null here and carries no SerializorProperty, unlike the properties below; a
        /// subclass fills it when it computes its output.
        /// </summary>
        protected PelneRex.Resonance.Process.DataIntake.FileDefinition.FileSchema OutputSchema;

        public DataManagementBlockBase()
        {
            // Both lists are created up front because AddConsumer adds to them without a null
            // check.
            this.Consumers = new System.Collections.ObjectModel.ObservableCollection<DataManagementConnection>();
            this.Producers = new System.Collections.ObjectModel.ObservableCollection<DataManagementConnection>();
        }

        private FileSchema _InputSchema = default(FileSchema);
        [SerializorProperty("is")]
        public FileSchema InputSchema
        {
            get
            {
                return this._InputSchema;
            }

            set
            {
                if (this._InputSchema == value)
                {
                    return;
                }

                this._InputSchema = value;
                this.RaisePropertyChanged("InputSchema");
            }
        }

        /// <summary>
        /// Used as the producer kind by the one-argument AddConsumer; a subclass can override it to
        /// name a different port.
        /// </summary>
        public virtual string OutputPortName
        {
            get
            {
                return "Output";
            }
        }

        private int _BlockID = default(int);
        [SerializorProperty("bid")]
        public int BlockID
        {
            get
            {
                return this._BlockID;
            }

            set
            {
                if (this._BlockID == value)
                {
                    return;
                }

                this._BlockID = value;
                this.RaisePropertyChanged("BlockID");
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<DataManagementConnection> _Producers = default(System.Collections.ObjectModel.ObservableCollection<DataManagementConnection>);
        [SerializorProperty("dlp")]
        public System.Collections.ObjectModel.ObservableCollection<DataManagementConnection> Producers
        {
            get
            {
                return this._Producers;
            }

            set
            {
                if (this._Producers == value)
                {
                    return;
                }

                this._Producers = value;
                this.RaisePropertyChanged("Producers");
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<DataManagementConnection> _Consumers = default(System.Collections.ObjectModel.ObservableCollection<DataManagementConnection>);
        [SerializorProperty("dlc")]
        public System.Collections.ObjectModel.ObservableCollection<DataManagementConnection> Consumers
        {
            get
            {
                return this._Consumers;
            }

            set
            {
                if (this._Consumers == value)
                {
                    return;
                }

                this._Consumers = value;
                this.RaisePropertyChanged("Consumers");
            }
        }

        private Guid _ClientID = new Guid();
        [SerializorProperty("cid")]
        public Guid ClientID
        {
            get
            {
                return this._ClientID;
            }

            set
            {
                if (this._ClientID == value)
                {
                    return;
                }

                this._ClientID = value;
                this.RaisePropertyChanged("ClientID");
            }
        }

        protected XElement AddLayout(XElement parent)
        {
            XElement xmlLayout = DataManagementJob.CreateNode("m", "layout", parent);
            // Places blocks on a five-column grid spaced 150 apart with a 50 offset: BlockID 1
            // gives (50, 50) and BlockID 7 gives (200, 200). C# remainder and division truncate
            // toward zero, so BlockID 0 gives (-100, 50).
            xmlLayout.Add(new XAttribute("x", (50 + (150 * ((BlockID - 1) % 5)))));
            xmlLayout.Add(new XAttribute("y", (50 + (150 * ((BlockID - 1) / 5)))));
            return xmlLayout;
        }

        public void AddConsumer(IDataManagementBlock consumer)
        {
            // Links the consumer's Input port to this block's OutputPortName.
            this.AddConsumer(consumer, this.OutputPortName);
        }

        public void AddConsumer(IDataManagementBlock consumer, string kind)
        {
            DataManagementConnection connection = new DataManagementConnection();
            connection.Consumer = consumer;
            connection.ConsumerKind = "Input";
            connection.Producer = this;
            connection.ProducerKind = kind;
            // The same connection object goes into this block's Consumers and the consumer's
            // Producers, so both ends see it; nothing checks for an existing link, so repeating
            // the call adds a duplicate.
            this.Consumers.Add(connection);
            consumer.Producers.Add(connection);
        }

        /// <summary>
        /// Variant for blocks with several ports, naming the consumer's side and this block's side
        /// explicitly.
        /// </summary>
        public void AddConsumer(IDataManagementBlock consumer, string consumerKind, string producerKind)
        {
            DataManagementConnection connection = new DataManagementConnection();
            connection.Consumer = consumer;
            connection.ConsumerKind = consumerKind;
            connection.Producer = this;
            connection.ProducerKind = producerKind;
            this.Consumers.Add(connection);
            consumer.Producers.Add(connection);
        }

        public FileField AddStringFileField(string name, int length, FileSchema schema)
        {
            // Creates a nullable, non-key string field whose Size and MaxLength both equal length,
            // adds it to the given schema and returns it so the caller can adjust it further.
            FileField fileField = new FileField();
            fileField.DisplayName = name;
            fileField.IsKey = false;
            fileField.IsNullable = true;
            fileField.IsDLField = true;
            fileField.Type = FileField.FieldType.String;
            fileField.Size = length;
            fileField.MaxLength = length;
            schema.Fields.Add(fileField);
            return fileField;
        }

        /// <summary>
        /// Each subclass builds its own process node here and, in GetOutputSchema, reports the
        /// fields it passes downstream.
        /// </summary>
        public abstract XElement GetDataManagementXML();
        public abstract FileSchema GetOutputSchema();
    }
}
