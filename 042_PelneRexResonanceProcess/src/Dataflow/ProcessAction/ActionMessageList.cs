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
        /// Copy carries over the static ID, file ID and auto-enable setting besides base state.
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
        /// Copy keeps base state, MessageListStaticID, FileID and AutoEnable; CurrentList keeps
        /// its default on the new action.
        /// </summary>
        public override IAction Copy()
        {
            ActionMessageList newAction = new ActionMessageList();
            CopyBase(newAction);

            newAction.MessageListStaticID = this._MessageListStaticID;
            newAction.FileID = this._FileID;
            newAction.AutoEnable = this._AutoEnable;
            return newAction;
        }

        public override IActionInstance GetInstance(IProcessInstance processInstance)
        {
            return new ActionInstanceMessageList(this, processInstance);
        }
    }
}
