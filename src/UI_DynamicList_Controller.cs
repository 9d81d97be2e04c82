using UnityEngine;

/// <summary>
/// Lets a few pooled rows show a long list: as the list camera scrolls, each row that leaves the
/// range around the camera moves to the entry coming into it and the hooked handler rebinds it
/// (row index, entry index). Row i starts on entry i, and a row always shows entries congruent to
/// i modulo the row count.
/// </summary>
public class UI_DynamicList_Controller
{
	private bool mActive = false;
	private Transform mCamera;
	private GameObject[] mItems;
	private int mShowCount;
	private int mDataCount;
	private int mBufferCount;
	private UIGrid mGrid;
	private int[] mDataIndex;
	private System.Action<int, int> mUpdateItem;

	public bool activeSelf
	{
		get
		{
			return mActive;
		}
	}

	public void SetActive(bool value)
	{
		mActive = value;
	}

	/// <summary>
	/// camera: the list camera; items: the showCount pooled rows, laid out by grid; dataCount: the
	/// entries; bufferCount: rows kept above the first row the camera reaches.
	/// </summary>
	public void ConfigAvaliableCount(Transform camera, GameObject[] items, int showCount, int dataCount, int bufferCount, UIGrid grid)
	{
		mCamera = camera;
		mItems = items;
		mShowCount = showCount;
		mDataCount = dataCount;
		mBufferCount = bufferCount;
		mGrid = grid;
		mDataIndex = new int[showCount];
		for (int i = 0; i < showCount; i++)
		{
			mDataIndex[i] = i;
		}
	}

	public void HookUpdateItem(System.Action<int, int> updateItem)
	{
		mUpdateItem = updateItem;
	}

	public void Refresh()
	{
		if (mCamera == null || mDataCount <= mShowCount)
		{
			return;
		}
		float cellHeight = mGrid.cellHeight;
		int first = Mathf.FloorToInt(-mCamera.localPosition.y / cellHeight) - mBufferCount;
		first = Mathf.Clamp(first, 0, mDataCount - mShowCount);
		for (int dataIndex = first; dataIndex < first + mShowCount; dataIndex++)
		{
			int showIndex = dataIndex % mShowCount;
			if (mDataIndex[showIndex] != dataIndex)
			{
				mDataIndex[showIndex] = dataIndex;
				Transform row = mItems[showIndex].transform;
				row.localPosition = new Vector3(row.localPosition.x, -cellHeight * dataIndex, row.localPosition.z);
				if (mUpdateItem != null)
				{
					mUpdateItem(showIndex, dataIndex);
				}
			}
		}
	}
}
