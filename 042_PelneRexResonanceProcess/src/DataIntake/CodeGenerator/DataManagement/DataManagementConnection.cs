/*
 * Represents one link between two blocks of a data management job and writes it as an "m" element.
 * Each connection holds its Producer and Consumer blocks plus a kind string for each end. Its
 * order attributes come from where the connection sits in the Consumer's Producers list and in the
 * Producer's Consumers list, so it should already be in both lists when GetDataManagementXML runs.
 */
namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement
{
    using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks;
    using PelneRex.Shared.Serialization;
    using System;
    using System.Xml.Linq;

    public class DataManagementConnection : SerializorBase
    {
        public DataManagementConnection()
        {
        }

        // "cid"
        private int _ConnectionID;
        /// <summary>
        /// connection_id is written exactly as set here; nothing in this class assigns or checks
        /// it.
        /// </summary>
        [SerializorProperty("cid")]
        public int ConnectionID
        {
            get
            {
                return this._ConnectionID;
            }
            set
            {
                if (this._ConnectionID == value)
                    return;
                this._ConnectionID = value;
                this.RaisePropertyChanged("ConnectionID");
            }
        }

        // "cons"
        private IDataManagementBlock _Consumer;
        [SerializorProperty("cons")]
        public IDataManagementBlock Consumer
        {
            get
            {
                return this._Consumer;
            }
            set
            {
                if (this._Consumer == value)
                    return;
                this._Consumer = value;
                this.RaisePropertyChanged("Consumer");
            }
        }

        // "prod"
        private IDataManagementBlock _Producer;
        [SerializorProperty("prod")]
        public IDataManagementBlock Producer
        {
            get
            {
                return this._Producer;
            }
            set
            {
                if (this._Producer == value)
                    return;
                this._Producer = value;
                this.RaisePropertyChanged("Producer");
            }
        }

        // "ck"
        private string _ConsumerKind;
        [SerializorProperty("ck")]
        public string ConsumerKind
        {
            get
            {
                return this._ConsumerKind;
            }
            set
            {
                if (this._ConsumerKind == value)
                    return;
                this._ConsumerKind = value;
                this.RaisePropertyChanged("ConsumerKind");
            }
        }

        // "pk"
        private string _ProducerKind;
        [SerializorProperty("pk")]
        public string ProducerKind
        {
            get
            {
                return this._ProducerKind;
            }
            set
            {
                if (this._ProducerKind == value)
                    return;
                this._ProducerKind = value;
                this.RaisePropertyChanged("ProducerKind");
            }
        }

        /// <summary>
        /// Producer and Consumer must both be set, since BlockID and the lists are read from each.
        /// consumer_order is this connection's 1-based position in Consumer.Producers, and
        /// producer_order is its 1-based position in Producer.Consumers; a connection that is the
        /// second entry in its consumer's Producers gets consumer_order 2.
        /// </summary>
        public XElement GetDataManagementXML()
        {
            var connectionNode = new XElement("m");
            connectionNode.Add(new XAttribute("connection_id", this.ConnectionID));
            connectionNode.Add(new XAttribute("consumer_id", this.Consumer.BlockID));
            // XAttribute rejects a null value, so ConsumerKind and ProducerKind must both be set;
            // they are written as given, without checks against the blocks.
            connectionNode.Add(new XAttribute("consumer_kind", this.ConsumerKind));
            connectionNode.Add(new XAttribute("consumer_order", this.Consumer.Producers.IndexOf(this)+1));
            connectionNode.Add(new XAttribute("producer_id", this.Producer.BlockID));
            connectionNode.Add(new XAttribute("producer_kind", this.ProducerKind));
            connectionNode.Add(new XAttribute("producer_order", this.Producer.Consumers.IndexOf(this)+1));
            return connectionNode;
        }
    }
}
