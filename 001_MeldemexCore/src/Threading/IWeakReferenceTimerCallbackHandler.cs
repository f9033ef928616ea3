namespace Meldemex.Core.Threading
{
    public interface IWeakReferenceTimerCallbackHandler
    {
        /// <summary>
        /// Callback is called when the 'WeakTimer' times out.
        /// This method should not throw exceptions.  Exceptions thrown in this method will
        /// cause the inner timer to dispose and release.
        /// </summary>
        /// <param name="timer"></param>
        void Callback(WeakReferenceTimer timer);
    }
}
