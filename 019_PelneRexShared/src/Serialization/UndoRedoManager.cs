/*
 * Keeps a linear history of undoable actions numbered 1 to n by ActionID, with _currentIndex
 * naming the last applied one. Undo reverts the action whose ID equals the index and steps back,
 * and Redo steps forward and reapplies. Recording a new action discards everything above the index
 * and caps the history at 100. Actions are found by ID, not list position, and a missing ID clears
 * the whole history.
 */
using System.Linq;

namespace PelneRex.Shared.Serialization
{
    public class UndoRedoManager
    {
        private List<IUndoRedoAction> _actions = [];
        /// <summary>
        /// Zero means nothing is left to undo; actions with larger IDs form the redo branch.
        /// </summary>
        private int _currentIndex = 0;

        public bool IsUndoRedoEnabled { get; set; }

        public bool IsUndoRedoInOperation { get; set; }

        public void Reset()
        {
            _actions.Clear();
            _currentIndex = 0;
        }

        public bool CanUndo { get { return IsUndoRedoEnabled && _currentIndex > 0 && _actions.Any(); } }
        public bool CanRedo { get { return IsUndoRedoEnabled && _actions.Count > _currentIndex; } }

        public string? NextUndo { get { return CanUndo ? _actions.FirstOrDefault(a => a.ActionID == _currentIndex)?.ActionName : null; } }
        public string? NextRedo { get { return CanRedo ? _actions.FirstOrDefault(a => a.ActionID == _currentIndex + 1)?.ActionName : null; } }

        public IUndoRedoAction? PeekNextUndo { get { return CanUndo ? _actions.FirstOrDefault(a => a.ActionID == _currentIndex) : null; } }
        public IUndoRedoAction? PeekNextRedo { get { return CanRedo ? _actions.FirstOrDefault(a => a.ActionID == _currentIndex + 1) : null; } }

        public List<IUndoRedoAction> CurrentUndoList
        {
            get
            {
                return _actions
                    .Where(a => a.ActionID <= _currentIndex)
                    .OrderByDescending(a => a.ActionID)
                    .ToList();
            }
        }

        public void Undo()
        {
            if (CanUndo)
            {
                var action = _actions.FirstOrDefault(a => a.ActionID == _currentIndex);

                // If no action carries the expected ID, the history is cleared rather than partly
                // undone.
                if (action == null)
                {
                    Reset();
                    return;
                }

                action.Undo();
                _currentIndex--;
            }
        }

        public void Redo()
        {
            if (CanRedo)
            {
                _currentIndex++;
                var action = _actions.FirstOrDefault(a => a.ActionID == _currentIndex);

                if (action == null)
                {
                    Reset();
                    return;
                }

                action.Redo();
            }
        }

        public void AddAction(IUndoRedoAction action)
        {
            if (!IsUndoRedoEnabled || IsUndoRedoInOperation)
            {
                return;
            }

            // Adding after undos drops the redo branch: with five actions and two undos the index
            // is 3, IDs 4 and 5 are discarded, and the new action becomes ID 4.
            if (_actions.Any(a => a.ActionID > _currentIndex))
            {
                _actions = _actions.Where(a => a.ActionID <= _currentIndex).ToList();
            }

            _actions.Add(action);

            // Trimming keeps the newest 100 entries, the new action included, and renumbers them
            // by position.
            if (_actions.Count > 100)
            {
                _actions = _actions.Skip(_actions.Count - 100).ToList();
                for (int i = 0; i < _actions.Count; i++)
                {
                    _actions[i].ActionID = i + 1;
                }
            }

            // IDs stay contiguous because the new action always takes the list count, which is 100
            // after a trim.
            _currentIndex = _actions.Count;
            action.ActionID = _currentIndex;
            action.UndoRedoManager = this;
        }
    }
}
