using System;
using System.Collections.Generic;

namespace prirofen
{
    /// <summary>
    /// Returned by Subscribe; disposing it removes the observer from the subject's list.
    /// </summary>
    class Unsubscriber<T> : IDisposable
    {
        private List<IObserver<T>> observers;
        private IObserver<T> observer;

        public Unsubscriber(List<IObserver<T>> observers, IObserver<T> observer)
        {
            this.observers = observers;
            this.observer = observer;
        }

        public void Dispose()
        {
            if (observer != null) observers.Remove(observer);
        }
    }
}
