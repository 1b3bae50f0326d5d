// Stand-in for EnhancedScroller's SmallList<T>: the list the scrollers' data is kept in (Count, indexer, Add, Clear).
using System.Collections.Generic;

namespace EnhancedUI
{
	public class SmallList<T>
	{
		private readonly List<T> m_Items = new List<T>();

		public int Count { get { return m_Items.Count; } }

		public T this[int i]
		{
			get { return m_Items[i]; }
		}

		public void Add(T item)
		{
			m_Items.Add(item);
		}

		public void Clear()
		{
			m_Items.Clear();
		}
	}
}
