// Stand-in for the LoopScrollRect Unity plugin (a customised fork: cells from an EasyObjectPool or GetObjectCallBack,
// refreshed through m_FlushCellIndex): LoopScrollRect, LoopVerticalScrollRect and LoopHorizontalScrollRect over
// ScrollRect. RefillCells fills the content with the cells from startIdx to totalCount, in order; each cell gets its
// index by a ScrollCellIndex message and through m_FlushCellIndex. The stand-in has no screen to clip to, so every
// cell from startIdx on is made.
using System;
using System.Collections.Generic;
using MarchingBytes;

namespace UnityEngine.UI
{
    public abstract class LoopScrollRect : ScrollRect
    {
        public int totalCount;

        /// <summary>
        /// Where cells come from when GetObjectCallBack is not set, and the pool of it they come from.
        /// </summary>
        public EasyObjectPool prefabPool;
        public string prefabPoolName;

        public bool autoRelocate = true;

        public Func<GameObject> GetObjectCallBack;
        public Action<GameObject> m_ReturnObjectToPool;
        public Action<Transform, int> m_FlushCellIndex;

        /// <summary>
        /// The index of the first cell shown.
        /// </summary>
        [NonSerialized]
        public int itemTypeStart;

        private readonly List<GameObject> m_Cells = new List<GameObject>();

        public void RefillCells(int startIdx = 0, bool fillViewRect = false)
        {
            ReturnCells();
            itemTypeStart = Mathf.Max(0, Mathf.Min(startIdx, totalCount));
            for (int i = itemTypeStart; i < totalCount; i++)
            {
                GameObject cell = GetObjectCallBack != null ? GetObjectCallBack() : prefabPool.GetObjectFromPool(prefabPoolName);
                cell.transform.SetParent(content, false);
                cell.transform.SetAsLastSibling();
                cell.SetActive(true);
                m_Cells.Add(cell);
                cell.SendMessage("ScrollCellIndex", i);
                if (m_FlushCellIndex != null)
                    m_FlushCellIndex(cell.transform, i);
            }
        }

        public void ClearCells()
        {
            ReturnCells();
            itemTypeStart = 0;
            totalCount = 0;
        }

        private void ReturnCells()
        {
            foreach (GameObject cell in m_Cells)
            {
                if (cell == null)
                    continue;
                if (m_ReturnObjectToPool != null)
                    m_ReturnObjectToPool(cell);
                else
                    prefabPool.ReturnObjectToPool(cell);
            }
            m_Cells.Clear();
        }
    }

    public class LoopVerticalScrollRect : LoopScrollRect
    {
    }

    public class LoopHorizontalScrollRect : LoopScrollRect
    {
    }
}
