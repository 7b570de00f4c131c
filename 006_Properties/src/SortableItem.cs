using System;

public sealed class SortableItem : IEquatable<SortableItem>, IComparable<SortableItem>
{
	private int orderNumber;

	private string title;

	private string category;

	private string description;

	private int count;

	public int GetOrderNumber()
	{
		return orderNumber;
	}

	public void SetOrderNumber(int value)
	{
		orderNumber = value;
	}

	public string GetTitle()
	{
		return title;
	}

	public void SetTitle(string value)
	{
		title = value;
	}

	public string GetCategory()
	{
		return category;
	}

	public void SetCategory(string value)
	{
		category = value;
	}

	public string GetDescription()
	{
		return description;
	}

	public void SetDescription(string value)
	{
		description = value;
	}

	public int GetCount()
	{
		return count;
	}

	public void SetCount(int value)
	{
		count = value;
	}

	public override string ToString()
	{
		return CallerStackProbe.oz(-1145351965) + GetOrderNumber() + CallerStackProbe.oz(-1145351940) + GetCategory();
	}

	public override bool Equals(object obj)
	{
		if (obj == null)
		{
			return false;
		}
		SortableItem other = obj as SortableItem;
		if (other == null)
		{
			return false;
		}
		return Equals(other);
	}

	public int CompareStrings(string strA, string strB)
	{
		return strA.CompareTo(strB);
	}

	public int CompareTo(SortableItem comparePart)
	{
		if (comparePart == null)
		{
			return 1;
		}
		return GetOrderNumber().CompareTo(comparePart.GetOrderNumber());
	}

	public override int GetHashCode()
	{
		return GetOrderNumber();
	}

	public bool Equals(SortableItem other)
	{
		if (other == null)
		{
			return false;
		}
		return GetOrderNumber().Equals(other.GetOrderNumber());
	}
}
