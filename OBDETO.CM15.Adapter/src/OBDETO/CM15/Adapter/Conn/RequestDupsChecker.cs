using System.Collections.Generic;

namespace OBDETO.CM15.Adapter.Conn
{
    /// <summary>
    /// Keeps one request of a command in flight per connection: while a request of a command is
    /// unanswered, a new one of the same command is a duplicate and is not sent again.
    /// </summary>
    internal class RequestDupsChecker
    {
        private readonly Dictionary<eCmd, RequestDups> _dups = new Dictionary<eCmd, RequestDups>();

        /// <summary>
        /// True while a request of this command has been sent and not yet answered.
        /// </summary>
        public bool IsDuplicate(eCmd cmd)
        {
            RequestDups dups;
            return _dups.TryGetValue(cmd, out dups) && !dups.IsEmpty();
        }

        /// <summary>
        /// Id of the request of this command that is in flight, or -1.
        /// </summary>
        public int GetPendingRequestId(eCmd cmd)
        {
            RequestDups dups;
            return _dups.TryGetValue(cmd, out dups) ? dups.LastRequestId : -1;
        }

        public void Register(eCmd cmd, int requestId)
        {
            RequestDups dups;
            if (!_dups.TryGetValue(cmd, out dups))
            {
                dups = new RequestDups();
                _dups.Add(cmd, dups);
            }
            dups.SetLastRequestId(requestId);
        }

        /// <summary>
        /// The request was answered (or dropped): its command may be sent again.
        /// </summary>
        public void Release(int requestId)
        {
            foreach (var dups in _dups.Values)
            {
                if (dups.LastRequestId == requestId)
                    dups.ResetLastRequestId();
            }
        }

        public void Clear()
        {
            foreach (var dups in _dups.Values)
            {
                dups.Clear();
                dups.ResetLastRequestId();
            }
        }
    }
}
