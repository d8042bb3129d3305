using System.Collections.Generic;

namespace OBDETO.CM15.Adapter.Conn
{
    /// <summary>
    /// This class is intended to handle duplications of CM15 request from hardware. 
    /// That's because CM15 might proceed a request from the hardware more than one time.
    /// Therefore this behavior can't be stopped.
    /// </summary>
    internal class RequestDups
    {
        private Queue<eCmd> _commands;

        public RequestDups()
        {
            _commands = new Queue<eCmd>();
            // Without this the property would start at 0, which reads as a pending request with id
            // 0, so a new instance would not be empty.
            ResetLastRequestId();
        }
        /// <summary>
        /// ID of the last received request that has been proceed.
        /// If -1 then it means that last requst has been finished and it is allowed to proceed next command.
        /// </summary>
        /// <value>
        /// Last request id.
        /// </value>
        public int LastRequestId
        {
            get;
            private set;
        }

        public void SetLastRequestId(int requestId)
        {
            LastRequestId = requestId;
        }

        public void ResetLastRequestId()
        {
            LastRequestId = -1;
        }

        /// <summary>
        /// Gets the next command.
        /// </summary>
        /// <returns>Command.</returns>
        public eCmd GetNextCommand()
        {
            // Queue.Dequeue throws InvalidOperationException when nothing is queued, so check
            // HasCommands first.
            return _commands.Dequeue();
        }


        /// <summary>
        /// Determines whether this instance is empty.
        /// Emptiness means that all commands have been proceed an CM15 ready to execute another command.
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            // Both the pending request and the queued commands must be gone. HasCommands alone
            // ignores the request id.
            return LastRequestId == -1 && _commands.Count == 0;
        }

        /// <summary>
        /// Gets a value indicating whether this instance has commands.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has commands; otherwise, <c>false</c>.
        /// </value>
        public bool HasCommands
        {
            get { return _commands.Count > 0; }
        }

        /// <summary>
        /// Gets the count of requests source and other commands.
        /// </summary>
        /// <returns></returns>
        public int GetCount()
        {
            int count = 0;

            // A pending request counts as one entry. For example, id 7 with two queued commands
            // gives 3.
            if (LastRequestId != -1)
            {
                count++;
            }
            count += _commands.Count;

            return count;
        }

        /// <summary>
        /// Clears this queue.
        /// </summary>
        public void Clear()
        {
            // LastRequestId is left as it is, so IsEmpty can still be false after clearing.
            _commands.Clear();
        }

        /// <summary>
        /// Enqueue a command to the queue.
        /// </summary>
        /// <param name="cmd">The command.</param>
        public void EnqueueCmd(eCmd cmd)
        {
            _commands.Enqueue(cmd);
        }
    }
}
