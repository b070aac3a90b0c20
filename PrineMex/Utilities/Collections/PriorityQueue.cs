using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace PrineMex.Utilities.Collections
{
    /// <summary>
    /// A queue with a fixed number of priority levels: 0 is the highest, and items of one level
    /// come out in the order they went in. Not synchronized: callers lock <see cref="LockObject"/>.
    /// </summary>
    public class PriorityQueue<T> : IPriorityQueue<T>, IEnumerable<T>
    {
        private readonly Queue<T>[] _levels;

        public PriorityQueue(int levels)
        {
            _levels = Enumerable.Range(0, levels).Select(_ => new Queue<T>()).ToArray();
        }

        public object LockObject { get; } = new object();

        public int Count => _levels.Sum(q => q.Count);

        public void Enqueue(T item, int priority) => _levels[priority].Enqueue(item);

        public T Dequeue() => _levels.First(q => q.Count > 0).Dequeue();

        public void Clear()
        {
            foreach (var level in _levels)
                level.Clear();
        }

        public IEnumerator<T> GetEnumerator() => _levels.SelectMany(q => q).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
