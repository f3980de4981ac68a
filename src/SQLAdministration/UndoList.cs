using System.Collections.Generic;

namespace SQLAdministration
{
    // Undo and redo of the SQL editor's text.
    public class UndoList
    {
        public class Undo
        {
            public string UndoStr;
            public int Selstart;

            public Undo(string aUndoStr, int aSelstart)
            {
                UndoStr = aUndoStr;
                Selstart = aSelstart;
            }
        }

        private Stack<Undo> fUndo = new Stack<Undo>();
        private Stack<Undo> fRedo = new Stack<Undo>();

        public void Push(string aText, int aSelStart)
        {
            fUndo.Push(new Undo(aText, aSelStart));
            fRedo.Clear();
        }

        // - Undo: the last state that differs from the current one;
        //   the current one when there is nothing to undo
        public Undo Pop(string aCurrentText, int aCurrentSelStart)
        {
            while (fUndo.Count > 0 && fUndo.Peek().UndoStr == aCurrentText)
                fUndo.Pop();
            if (fUndo.Count == 0)
                return new Undo(aCurrentText, aCurrentSelStart);
            fRedo.Push(new Undo(aCurrentText, aCurrentSelStart));
            return fUndo.Pop();
        }

        // - Redo: the state that was undone last; the current one when there is nothing to redo
        public Undo UnPop(string aCurrentText, int aCurrentSelStart)
        {
            if (fRedo.Count == 0)
                return new Undo(aCurrentText, aCurrentSelStart);
            fUndo.Push(new Undo(aCurrentText, aCurrentSelStart));
            return fRedo.Pop();
        }
    }
}
