/*
 * Defines a client job that looks up a single customer by key in a given customer view. The caller
 * sets CustomerViewID, Key and optionally NumberOfEvents. CreateJob copies those three values into
 * a new CustomerViewJob, while the fixed properties give the job's lifetime, type label and
 * description. GetAuditItem records the lookup.
 */
using System;
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.SingleView
{
    public class CustomerViewJobDefinition : SerializorBase, IClientJobDefinition
    {
        private Guid _customerViewID;
        private string _customerKey;
        /// <summary>
        /// Defaults to 200 when the caller does not set it and is passed unchanged to the job.
        /// Nothing bounds it, so zero or negative values go through as given.
        /// </summary>
        private int _numberOfEvents = 200;

        [SerializorProperty("cvID")]
        public Guid CustomerViewID
        {
            get
            {
                return _customerViewID;
            }
            set
            {
                if (_customerViewID == value)
                {
                    return;
                }
                _customerViewID = value;
                RaisePropertyChanged(() => CustomerViewID);
            }
        }

        [SerializorProperty("ky")]
        public string Key
        {
            get
            {
                return _customerKey;
            }
            set
            {
                if (_customerKey == value)
                {
                    return;
                }
                _customerKey = value;
                RaisePropertyChanged(() => Key);
            }
        }

        [SerializorProperty("nOE")]
        public int NumberOfEvents
        {
            get { return _numberOfEvents; }
            set
            {
                if (_numberOfEvents == value) return;
                _numberOfEvents = value;
                RaisePropertyChanged(() => NumberOfEvents);
            }
        }

        public int DaysLifetime
        {
            get
            {
                return 7;
            }
        }

        public bool IsClientSideOnly
        {
            get
            {
                return false;
            }
        }

        public string JobType
        {
            get
            {
                return "Get Single Customer View";
            }
        }

        /// <summary>
        /// Built from the current key: key "A1" gives "Single view lookup of key A1". A null key
        /// formats as an empty string, so the text ends with "key ".
        /// </summary>
        public string SystemDescription
        {
            get
            {
                return string.Format("Single view lookup of key {0}", _customerKey);
            }
        }

        /// <summary>
        /// Values are read at call time, so changing this definition afterwards does not alter a
        /// job already created.
        /// </summary>
        public IClientJob CreateJob()
        {
            return new CustomerViewJob()
            {
                Key = _customerKey,
                CustomerViewID = _customerViewID,
                NumberOfEvents = _numberOfEvents
            };
        }

        /// <summary>
        /// Records the view ID as the audited object and wraps the key in a Key element as the
        /// details; a null key yields an empty element.
        /// </summary>
        public IAuditItem GetAuditItem()
        {
            var item = new AuditItemGeneral("Customer View", "Customer Lookup");
            item.ObjectID = _customerViewID;
            item.Details = new System.Xml.Linq.XElement("Key", _customerKey);
            return item;
        }

        /// <summary>
        /// Grants every user without a check and always returns an empty message; opsContext and
        /// userID are not read.
        /// </summary>
        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = string.Empty;
            return true;
        }
    }
}
