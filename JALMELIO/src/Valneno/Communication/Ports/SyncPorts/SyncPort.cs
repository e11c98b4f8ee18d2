/*
 * Turns the lower port into request and reply: each send queues a Waiter, pushes the data down and
 * blocks until Receive hands it the next incoming frame or the timeout passes. Waiters are served
 * first in, first out under _waitSync, and frames with no waiter go on to Upper.
 */
using System.Collections.Generic;
using System.Threading;
using Valneno.Communication.Interfaces;
using Valneno.Communication.Manager;

namespace Valneno.Communication.Ports.SyncPorts
{
    /// <summary>
    /// Makes a send wait for its reply: the next frame that comes up goes to the oldest waiting
    /// sender; a frame that no sender waits for goes on up. A send is tried TryTimes times, each
    /// waiting Timeout ms; with Unique, one request at a time is on the line.
    /// </summary>
    public class SyncPort : IPort
    {
        public const string PropertyName_Timeout = "Timeout";
        public const string PropertyName_TryTimes = "TryTimes";
        public const string PropertyName_Unique = "Unique";

        private class Waiter
        {
            public ManualResetEvent replied = new ManualResetEvent(false);
            public object reply;
        }

        /// <summary>
        /// These are the defaults when Init gets no config or a setting is absent: 3000 ms, one
        /// try, unique.
        /// </summary>
        private int _timeout = 3000;
        private int _tryTimes = 1;
        private bool _unique = true;
        private object _uniqueSync = new object();
        private object _waitSync = new object();
        private Queue<Waiter> _waiters = new Queue<Waiter>();

        public IPort Lower { get; set; }
        public IPort Upper { get; set; }

        public void Init(Property config)
        {
            if (config != null)
            {
                // A missing setting falls back to the current value's text, so it parses back to
                // itself; text that is not a number or bool makes Parse throw.
                _timeout = int.Parse(config.GetProperty(PropertyName_Timeout) ?? _timeout.ToString());
                _tryTimes = int.Parse(config.GetProperty(PropertyName_TryTimes) ?? _tryTimes.ToString());
                _unique = bool.Parse(config.GetProperty(PropertyName_Unique) ?? _unique.ToString());
            }
        }

        public object Send(object data)
        {
            if (!_unique)
            {
                return FuncSend(data);
            }
            // The lock is held across every try, so a second caller waits until the first has its
            // reply or has used up all its tries.
            lock (_uniqueSync)
            {
                return FuncSend(data);
            }
        }

        private object FuncSend(object data)
        {
            for (int i = 0; i < _tryTimes; i++)
            {
                Waiter waiter = new Waiter();
                // The waiter is queued before Lower.Send, so a reply that comes up during the send
                // already finds it.
                lock (_waitSync)
                {
                    _waiters.Enqueue(waiter);
                }
                try
                {
                    Lower.Send(data);
                    waiter.replied.WaitOne(_timeout);
                }
                finally
                {
                    lock (_waitSync)
                    {
                        // This check runs under the lock that Receive signals under, so either
                        // Receive dequeued and set this waiter, or it is still queued and is taken
                        // out here, with the others kept in order.
                        if (!waiter.replied.WaitOne(0))
                        {
                            // No reply in time: this sender stops waiting.
                            List<Waiter> rest = new List<Waiter>(_waiters);
                            rest.Remove(waiter);
                            _waiters = new Queue<Waiter>(rest);
                        }
                    }
                }
                if (waiter.replied.WaitOne(0))
                {
                    return waiter.reply;
                }
            }
            // For example, Timeout 3000 and TryTimes 2 send the data twice, waiting up to 3 s each
            // time, and then return null.
            return null;
        }

        public void Receive(object data)
        {
            lock (_waitSync)
            {
                if (_waiters.Count > 0)
                {
                    Waiter waiter = _waiters.Dequeue();
                    waiter.reply = data;
                    waiter.replied.Set();
                    return;
                }
            }
            Upper.Receive(data);
        }
    }
}
