/*
 * Reuses IClearable objects through a queue: GetObject dequeues one or makes a new one when the
 * queue is empty, and Retrieve clears each object before queuing it.
 */
using System.Collections.Generic;
	
public class ObjectPool<T> where T : IClearable, new()
{
    private Queue<T> container = new Queue<T>();

    public T GetObject()
    {
        if (container.Count == 0)
        {
            return default(T) == null ? new T() : default(T);
        }
        return container.Dequeue();
    }

    public void Retrieve(T obj)
    {
        obj.ClearContext();
        container.Enqueue(obj);
    }
}
