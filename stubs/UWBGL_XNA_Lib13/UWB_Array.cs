// Stand-in for UWBGL_XNA_Lib13's UWB_Array, which no registry serves: a growing list whose items
// CArm reads straight from m_Array.
using System.Collections.Generic;

namespace UWBGL_XNA_Lib13
{
    public class UWB_Array<T>
    {
        public List<T> m_Array = new List<T>();

        public void append(T item)
        {
            m_Array.Add(item);
        }

        public int count()
        {
            return m_Array.Count;
        }

        public T getItem(int index)
        {
            return m_Array[index];
        }

        // Later items move down one place.
        public void deleteItem(int index)
        {
            m_Array.RemoveAt(index);
        }
    }
}
