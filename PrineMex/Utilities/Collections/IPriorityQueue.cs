namespace PrineMex.Utilities.Collections
{
    public interface IPriorityQueue<T>
    {
        /// <summary>The object that callers lock while they use the queue.</summary>
        object LockObject { get; }
        void Clear();
    }
}
