using System;
using System.Collections.Generic;

namespace SQLAdministration {
    /// <summary>
    /// Handles notification to all observers of a subject
    /// </summary>
    public class Subject {

        /// <summary>
        /// Attach an observer to this subject
        /// </summary>
        /// <param name="observer">
        /// The observer to attach
        /// </param>
        public void Attach(Observer observer) {
            // Check that this observer hasn't already been attached (and keep it, if a detach of it is postponed)
            if (_observers.IndexOf(observer) != -1) {
                // _observers therefore never holds the same observer twice, so each one is
                // notified at most once per Notify.
                _observersToDetach.Remove(observer);
                return;
            }

            // If we're currently not notifying, we can simply attach
            if (!_isNotifying) {
                _observers.Add(observer);
                // _subject is set only once the observer is really in the list. A postponed attach
                // leaves it unset until Notify replays this call.
                observer._subject = this;
            }
            // If we are notifying, postpone the attach till after we're done
            // notifying.
            else {
                if (_observersToDetach.IndexOf(observer) != -1)
                    _observersToDetach.Remove(observer);

                // Queueing the same observer twice is harmless, because the replayed second Attach
                // finds it in _observers and returns.
                _observersToAttach.Add(observer);
            }
        }

        /// <summary>
        /// Detach an observer currently attached to this subject
        /// </summary>
        /// <param name="observer">
        /// The observer to detach.
        /// </param>
        public void Detach(Observer observer) {

            // If this subject doesn't have this observer, forget it (and a postponed attach of it)
            if (_observers.IndexOf(observer) == -1) {
                _observersToAttach.Remove(observer);
                return;
            }

            // If we're currently not notifying we can simply detach the observer
            if (!_isNotifying) {
                _observers.Remove(observer);
                // Cleared only on an immediate detach. A queued detach leaves Subject pointing
                // here until Notify finishes.
                observer._subject = null;
            }
            // If we are notifying, postpone detaching till after we're done
            // notifying.
            else {
                if (_observersToAttach.IndexOf(observer) != -1)
                    _observersToAttach.Remove(observer);
                // The observer stays in _observers meanwhile, so if it comes later in the list it
                // is still notified in this pass.
                _observersToDetach.Add(observer);
            }

        }

        /// <summary>
        /// Notify all observers of a specific message and custom data
        /// </summary>
        /// <param name="message">
        /// The message to send
        /// </param>
        /// <param name="data">
        /// Custom data (a user defined object)
        /// </param>
        public void Notify(MessageType message, object data) {
            // Saved so that a Notify called from inside a handler restores true, not false, and
            // the outer loop keeps buffering.
            bool lWasNotifying = _isNotifying;
            // While this is true, Attach and Detach only queue, because changing a List during
            // foreach makes the enumerator throw InvalidOperationException.
            _isNotifying = true;
            try {
                // Notify all observers
                foreach (Observer obs in _observers) {

                    obs.OnUpdate(message, data);

                }
            }
            finally {
                // If a handler throws, the flag is still restored, but the exception skips the
                // replay below. Queued changes then wait for the next outer Notify to complete.
                _isNotifying = lWasNotifying;
            }
            // A notify from an observer's handler leaves the postponed attaches and detaches to the outer one
            if (lWasNotifying)
                return;

            // First attach any observers as requested
            foreach (Observer observer in _observersToAttach) {

                // _isNotifying is false here, so Attach adds directly. It touches only _observers
                // and _observersToDetach, never the list being looped over.
                Attach(observer);

            }
            _observersToAttach.Clear();

            // Then detach any observers as requested
            foreach (Observer observer in _observersToDetach) {

                // Detach likewise touches only _observers and _observersToAttach, which is already
                // cleared, so this loop's list is not modified.
                Detach(observer);

            }
            _observersToDetach.Clear();

        }

        /// <summary>
        /// Observers are notified in the order they were attached.
        /// </summary>
        private List<Observer> _observers = new List<Observer>();

        // Stores observers attached while we're notifying
        private List<Observer> _observersToAttach = new List<Observer>();

        // Stores observers to detach while we're notifying
        private List<Observer> _observersToDetach = new List<Observer>();

        // Switch used to know when we're notifying in order to buffer attach
        // and detach operations.
        private bool _isNotifying = false;
    }

    /// <summary>
    ///  Delegate definition for the Update event
    /// </summary>
    public delegate void UpdateEventHandler(UpdateEventArgs e);

    /// <summary>
    /// Represents the message that is sent when the subject notifies
    /// its observers
    /// </summary>
    public class UpdateEventArgs {

        #region Declarations

        private MessageType _message;
        private object _data;

        #endregion

        #region Properties
        /// <summary>
        /// Message for the observer
        /// </summary>
        public MessageType Message {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// Custom data (a user defined object) 
        /// </summary>
        public object Data {
            get { return _data; }
            set { _data = value; }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the UpdateEventArgs class
        /// </summary>
        /// <param name="message">
        /// Message for the observer
        /// </param>
        /// <param name="data">
        /// Custom data (a user defined object)
        /// </param>
        public UpdateEventArgs(MessageType message, object data) {
            _message = message;
            _data = data;
        }

        #endregion
    }

    /// <summary>
    /// Represents an observer in the observer pattern. Derive your
    /// UI object from this class and receive notification when
    /// subject objects changes.
    /// </summary>
    public class Observer {

        /// <summary>
        /// Initializes a new instance of the Observer class and attach
        /// it to a subject.
        /// </summary>
        /// <param name="subject"></param>
        public Observer(Subject subject) {
            // Attaches at construction. Inside a handler the attach is queued, so the new observer
            // misses the message being sent. A null subject throws.
            subject.Attach(this);
        }

        /// <summary>
        /// Occurs when the subject notifies all attached observers.
        /// This event should never be used directly, only from methods
        /// internal to the Observer and Subject classes
        /// </summary>
        public event UpdateEventHandler Update;

        /// <summary>
        /// Notify the observer of a new message
        /// </summary>
        /// <param name="message"></param>
        /// <param name="data"></param>
        public void OnUpdate(MessageType message, object data) {
            // With no subscriber the message is dropped for this observer.
            if (Update != null) {
                // One UpdateEventArgs is built per observer and shared by all its handlers.
                // Message and Data are settable, so a change made by one handler is seen by the
                // handlers after it.
                Update(new UpdateEventArgs(message, data));
            }
        }

        /// <summary>
        /// Get the subject of the observer
        /// </summary>
        public Subject Subject {
            get {
                // Null after an immediate Detach, and still set while a Detach is queued.
                return _subject;
            }
        }

        // internal to allow access from the Subject class
        internal Subject _subject;
    }

}
