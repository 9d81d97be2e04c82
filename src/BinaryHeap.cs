using System;

//递增二叉树， 从最小叶子节点到最大叶子节点。
public class BinaryHeap <T> where T:HeapNode<T>{
	private T[] binaryHeap;
	private int numberOfItems;
	public float growthFactor = 2.0f;
	private int MaxItems;
	/// <summary>
	/// Initializes a new instance of the <see cref="BinaryHeap"/> class.
	/// Constructs a new minimum binary heap with an initial capacity of numberOfElements.
	/// When full it grows to the larger of length+4 and length multiplied with growthFactor
	/// </summary>
	public BinaryHeap (int numberOfElements) {
		// Slot 0 counts toward capacity, so numberOfElements must be at least 1 and holds one item
		// fewer before growing.
		binaryHeap = new T[numberOfElements];
		// Keeps the initial size; it is not updated when the array grows.
		MaxItems = numberOfElements;
		// numberOfItems is the next free slot, so an empty heap has 1 and Count is
		// numberOfItems-1.
		numberOfItems = 1;
	}

	public void Clear ()
	{
		// Only resets the count; old references stay in the array.
		numberOfItems = 1;
	}

	public T GetNode (int i) {
		// Raw 1-based index, not checked against Count.
		return binaryHeap[i];
	}

	public T FirstNode ()
	{
		// On an empty heap this returns whatever is left in slot 1.
		return binaryHeap[1];
	}

	public int MaxItemNum{
		get{
			return MaxItems;
		}
	}

	public int Count {
		get {
			return numberOfItems-1;
		}
	}
	
	// Add itemName element to heap
	public void Add (T node) {
		// Add to the end of the array

		if (node == null) throw new ArgumentNullException ("Sending null node to BinaryHeap");
		
		if (numberOfItems == binaryHeap.Length) {
			// Length 8 grows to 16, and length 2 grows to max(6, 4) = 6. Growth past 262144 (2^18)
			// throws.
			int newSize = System.Math.Max (binaryHeap.Length + 4, (int)System.Math.Round (binaryHeap.Length * growthFactor));
			if (newSize > (1024 << 8)) {
				throw new Exception ("Binary Heap Size really large (2^18). A heap size this large is probably the cause of pathfinding running in an infinite loop. \n" +
					"Remove this check (in BinaryHeap.cs) if you are sure that it is not caused by a bug");
			}


			T[] tmp = new T[newSize];
			for (int i=0;i<binaryHeap.Length;i++)
				tmp[i] = binaryHeap[i];//from old heap extract i-th node and put to new heap
			binaryHeap = tmp;
		}
		
		binaryHeap[numberOfItems] = node;
		
		
		int bubbleIndex = numberOfItems;
		// 与父节点比较,比父节点小,则与父节点交换.父节点下标为当前下标/2.
		// 继续与父节点比较
		while (bubbleIndex != 1) {
			int parentIndex = bubbleIndex/2;
			
			if (node.CompareHeapKey(binaryHeap[parentIndex])<0) {
			    //节点值与父节点值比较,如果比父节点小,则替换
				binaryHeap[bubbleIndex] = binaryHeap[parentIndex];
				binaryHeap[parentIndex] = node;
				bubbleIndex = parentIndex;
			} else {
				break;
			}
		}


		
		numberOfItems++;
	}
	
	// Remove the root node ([1]) from the tree
	public T Remove () {
		// Requires Count > 0.
		numberOfItems--;
		// Remove the root element
		T returnItem = binaryHeap[1];
		
		// Move the last element in the tree up to the root
		binaryHeap[1] = binaryHeap[numberOfItems];
		
		int i = 1;
		int swapItem = 1;
		
		//对二叉树重新排序 
		do {
			i = swapItem ;
			int p2 = i*2;

			//先判断左节点值和右节点值那个小,然后左右节点的较小值跟父节点值比,如果父节点较大,下沉,继续循环
			if (p2+1 <= numberOfItems) {
			    //如果父节点值大于左节点值
				if (binaryHeap[i].CompareHeapKey (binaryHeap[p2]) >= 0) {
				    //标记位右移
					swapItem = p2;			
				}
				//左右节点比较,如果左节点大于右节点 ... 
				if (binaryHeap[swapItem].CompareHeapKey (binaryHeap[p2+1]) >= 0) {
					  swapItem = p2+1;
				}
			} else if(p2<=numberOfItems){
				if(binaryHeap[i].CompareHeapKey(binaryHeap[p2]) >= 0){
				      swapItem = p2;
				} 							
			}
			
			if (i != swapItem) {
				T tmp = binaryHeap[i];
				binaryHeap[i] = binaryHeap[swapItem];
				binaryHeap[swapItem] = tmp;
			}
			
			
		} while (i != swapItem);
		
		
		return returnItem;
	}
	
	/// <summary>
	/// Sorts the heap again by bubbling every node up towards the root.
	/// For example if you have changed the values of a binary heap, you can call this function to sort it again
	/// </summary>
	public void Rebuild () {
		
		// Starts at 2 because the root has no parent. Each node bubbles up in index order.
		for (int i=2;i<numberOfItems;i++) {
			
			int bubbleIndex = i;
			T node = binaryHeap[i];
			while (bubbleIndex != 1) {
				int parentIndex = bubbleIndex/2;
				//节点值与父节点值比较,如果比父节点小,则替换
				if (node.CompareHeapKey(binaryHeap[parentIndex])<0) {
					binaryHeap[bubbleIndex] = binaryHeap[parentIndex];
					binaryHeap[parentIndex] = node;
					bubbleIndex = parentIndex;
				} else {
					break;
				}
			}
		}
	}
}
