/*
 * Lets a designer panel accept one dragged "Cell List" item and make it the cell template of its
 * attached block. CanDrop decides whether the drop is allowed, and OnDrop then applies it.
 */
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Process.Dataflow;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using PelneRex.Client.Exceptions;

namespace PelneRex.Resonance.Client.DataflowDesigner
{
    public partial class ProcessCellListPanel : ProcessBlockPanelUI
    {
        public ProcessCellListPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Allows the drop only for a single item named "Cell List", only while the panel has no
        /// instance details and the mouse is over the chooser; any exception means no drop.
        /// </summary>
        public override bool CanDrop(string typeName, bool multipleItems)
        {
            try
            {
                if (!multipleItems)
                {
                    if (typeName == "Cell List" &&
                        this.HasInstanceDetails == false &&
                        this.chooser != null &&
                        this.chooser.IsMouseOver)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        public override void OnDrop(List<ISerializor> serializorObjects)
        {
            try
            {
                // When the attached block is not a BlockCellList, the drop does nothing.
                if (this.AttachedBlock is BlockCellList castedBlock)
                {
                    // Only the first dropped object is used. An empty list or a non-template item
                    // throws, and the error is wrapped below.
                    castedBlock.CellTemplate = (CellListTemplate)serializorObjects.First();
                }
            }
            catch (Exception ex)
            {
                throw DataflowDesignerPelneRexException.FailedToAcceptDroppedObject(ex);
            }
        }
    }
}
