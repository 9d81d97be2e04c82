/// <summary>
/// Lets a heap order elements by comparing each element's key with another's.
/// </summary>
public interface HeapNode<T>
{
	int CompareHeapKey(T other);
}
