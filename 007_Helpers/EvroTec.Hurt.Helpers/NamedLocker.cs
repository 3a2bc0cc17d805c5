using System;
using System.Collections.Concurrent;
using System.Threading;

namespace EvroTec.Hurt.Helpers
{
    //czasami potrzebna blokada/lock bazująca na nietypowym obiekcie, np dwóch Ineger. Wtedy mozna zastosowąc tą klasę
    public class NamedLocker<T>
    {		
		/// <summary>
		/// Static per closed T, so every NamedLocker with the same T shares the lock objects. The
		/// timeout belongs to each instance.
		/// </summary>
		private static readonly ConcurrentDictionary<T, object> _lockDict = new ConcurrentDictionary<T, object>();
		private int _timeoutMiliSecound;

        /// <param name="TimeoutMiliSecound">Default 1500. Gdy czas na dostep do danego lockID bedzie dluzszy, zostanie zwrocony Exception</param>
        public NamedLocker(int TimeoutMiliSecound = 1500)
        {
            _timeoutMiliSecound = TimeoutMiliSecound;
        }

        public TResult RunWithLock<TResult>(T name, Func<TResult> body)
        {
			var lockWasTaken = false;
			object temp = null;

			try
			{
				// After taking the monitor, the loop checks that the name still maps to the same
				// object. A previous holder may have removed the entry in its finally block
				// between GetOrAdd and TryEnter. Without the retry, two callers could hold
				// different objects for one name.
				while (true)
				{
					temp = _lockDict.GetOrAdd(name, s => new object());
					Monitor.TryEnter(temp, _timeoutMiliSecound, ref lockWasTaken);
					if (!lockWasTaken || (_lockDict.TryGetValue(name, out var current) && ReferenceEquals(current, temp))) break;
					Monitor.Exit(temp);
					lockWasTaken = false;
				}

				if (lockWasTaken)
				{
					return body.Invoke();
				}

                // On timeout the body never runs.
                throw new TimeoutException($"Lock timeout - id: {name}");
			}
			finally
			{
				// The entry is removed before the monitor is released, so a waiter that wakes on
				// the old object sees the mismatch and retries with a fresh one.
				if (lockWasTaken) { RemoveLock(name); Monitor.Exit(temp); }
			}
		}
        public void RunWithLock(T lockID, Action body)
        {
			var lockWasTaken = false;
			object temp = null;

			try
			{
				while (true)
				{
					temp = _lockDict.GetOrAdd(lockID, s => new object());
					Monitor.TryEnter(temp, _timeoutMiliSecound, ref lockWasTaken);
					if (!lockWasTaken || (_lockDict.TryGetValue(lockID, out var current) && ReferenceEquals(current, temp))) break;
					Monitor.Exit(temp);
					lockWasTaken = false;
				}

				if (lockWasTaken)
				{
					body.Invoke();
					return;
				}

                throw new TimeoutException($"Lock timeout - id: {lockID}");
            }
			finally
			{
				if (lockWasTaken) { RemoveLock(lockID); Monitor.Exit(temp); }
			}
		}

        /// <summary>
        /// Usuwa klucz o podanej nazwie. Nie nalezy wolac gdy nie masz zadne blokady na podanej nazwie -> moze to doprowadzic do bledow
        /// </summary>
        /// <param name="name"></param>
        public void RemoveLock(T name)
        {
            _lockDict.TryRemove(name, out var obj);
        }

        public bool IsLockExist(T name)
        {
            return _lockDict.ContainsKey(name);
        }
    }
}
