/*
 * Demo component that fills a list with 20 items, IDs 0 to 19 with random prices, and logs it.
 * Pressing Space sorts the list by price and pressing Up sorts it by ID, logging it again each
 * time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EquipSort : MonoBehaviour
{
	List<EquipItem> EquipList = new List<EquipItem>();

	PriceSorter pSorter = new PriceSorter();
	IDSorter iSorter = new IDSorter();

	public struct EquipItem
	{
		public ushort ID;
		public ushort Price;
		public ushort Value;
	}

	//根据价格排序
	public class PriceSorter : IComparer<EquipItem>
	{
		public int Compare(EquipItem x, EquipItem y)
		{
			if (x.Price == y.Price)
			{
				return 0;
			}
			else if (x.Price > y.Price)
			{
				return 1;
			}
			else if (x.Price < y.Price)
			{
				return -1;
			}
			else
			{
				return -1;
			}
		}
	}

	//根据ID排序
	class IDSorter : IComparer<EquipItem>
	{
		public int Compare(EquipItem x, EquipItem y)
		{
			if (x.ID == y.ID)
			{
				return 0;
			}
			else if (x.ID > y.ID)
			{
				return 1;
			}
			else if (x.ID < y.ID)
			{
				return -1;
			}
			else
			{
				return -1;
			}
		}
	}

	void Start()
	{
		//用随机数填充数据
		for (int iLoop = 0; iLoop < 20; iLoop++)
		{
			EquipItem tempItem = new EquipItem();
			tempItem.ID = (ushort)iLoop;
			// Random.Range excludes the upper bound for integers, so prices run from 50 to 99.
			// Value is never set and stays 0.
			tempItem.Price = (ushort)Random.Range(50, 100);
			EquipList.Add(tempItem);
		}

		//打印初始数据
		PrintList();
	}

	/// <summary>
	/// List.Sort is not stable, so items with equal prices may end up in any order relative to each
	/// other.
	/// </summary>
	void Update()
	{
		//空格键根据Price排序
		if (Input.GetKeyDown(KeyCode.Space))
		{
			//排序
			EquipList.Sort(pSorter);

			//打印
			PrintList();
		}
		//上键根据ID排序
		else if (Input.GetKeyDown(KeyCode.UpArrow))
		{
			//排序
			EquipList.Sort(iSorter);

			//打印
			PrintList();
		}
	}

	//打印当前列表
	void PrintList()
	{
		for (int iLoop = 0; iLoop < EquipList.Count; iLoop++)
		{
			Debug.Log(string.Format("ID = {0}, Price = {1}", EquipList[iLoop].ID, EquipList[iLoop].Price));
		}
	}
}
