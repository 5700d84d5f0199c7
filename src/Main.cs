using System.Collections.Generic;
using ZenneTro;

namespace HMI
{
    /// <summary>
    /// The undo history, and the record a panel fills before it pushes it.
    /// </summary>
    public static class Main
    {
        public static OperationRecord UAVDoc_System_Operation_OperationRecord = new OperationRecord();

        public static UndoStack undoStack = new UndoStack();
    }

    public class OperationRecord
    {
        public string OperatingTime;
        public string OperatingContent;
        public string OperatingObject;
    }

    /// <summary>
    /// The records done, newest on top, with what they changed. A copy of each is kept, since the
    /// panels fill one shared record.
    /// </summary>
    public class UndoStack : Stack<KeyValuePair<OperationRecord, EnumType.OperationType>>
    {
        public void Push(OperationRecord record, EnumType.OperationType type)
        {
            OperationRecord copy = new OperationRecord { OperatingTime = record.OperatingTime, OperatingContent = record.OperatingContent, OperatingObject = record.OperatingObject };
            Push(new KeyValuePair<OperationRecord, EnumType.OperationType>(copy, type));
        }
    }
}
