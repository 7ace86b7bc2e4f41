using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Messages;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.Dataflow.ProcessAction
{
    /// <summary>
    /// Action used to enable and disable a message list.
    /// </summary>
    public class ActionMessageList : ActionDataflowsBase
    {
        /// <summary>
        /// The static ID is the one value Copy carries over besides base state.
        /// </summary>
        private Guid _MessageListStaticID;
        private Guid _FileID;
        private bool _AutoEnable;
        private MessageListOutbound _CurrentList;

        [SerializorProperty("mlSID")]
        public Guid MessageListStaticID
        {
            get { return this._MessageListStaticID; }
            set
            {
                if (this._MessageListStaticID == value) { return; }
                this._MessageListStaticID = value;
                RaisePropertyChanged("MessageListStaticID");
            }
        }

        [SerializorProperty("fID")]
        public Guid FileID
        {
            get { return this._FileID; }
            set
            {
                if (this._FileID == value) { return; }
                this._FileID = value;
                RaisePropertyChanged("FileID");
            }
        }

        /// <summary>
        /// When true, do not use the state and auto-enable instead.
        /// </summary>
        [SerializorProperty("aE")]
        public bool AutoEnable
        {
            get { return this._AutoEnable; }
            set
            {
                if (this._AutoEnable == value) { return; }
                this._AutoEnable = value;
                RaisePropertyChanged("AutoEnable");
            }
        }

        /// <summary>
        /// CurrentList is serialized with the action, so a copy made by Copy starts without it.
        /// </summary>
        [SerializorProperty("cL")]
        public MessageListOutbound CurrentList
        {
            get { return this._CurrentList; }
            set
            {
                if (this._CurrentList == value) { return; }
                this._CurrentList = value;
                RaisePropertyChanged("CurrentList");
            }
        }

        /// <summary>
        /// Copy keeps base state and MessageListStaticID; FileID, AutoEnable and CurrentList keep
        /// their defaults on the new action.
        /// </summary>
        public override IAction Copy()
        {
            ActionMessageList newAction = new ActionMessageList();
            CopyBase(newAction);

            newAction.MessageListStaticID = this._MessageListStaticID;
            return newAction;
        }

        public override IActionInstance GetInstance(IProcessInstance processInstance)
        {
            return new ActionInstanceMessageList(this, processInstance);
        }
    }
}
