/*
 * Keeps network-analysis form wrappers in a list and exposes them through IList<NetForm>, mostly
 * by forwarding to that list. It adds lookup and removal by IForm: both scan in order and take the
 * first wrapper whose Form equals the given form. Removing by IForm also disposes the wrapper,
 * while the IList removal methods only detach it. Both indexer setters throw, so items change only
 * through Add, Insert, Clear and the removal methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 网络分析窗体集合
    /// </summary>
    internal class NetFormCollection : IList<NetForm>
    {
        private IList<NetForm> m_netForms;
        private NetworkAnalyst m_owner;

        public NetFormCollection(NetworkAnalyst owner)
        {
            this.m_netForms = new List<NetForm>();
            this.m_owner = owner;
        }

        public void Add(NetForm item)
        {
            this.m_netForms.Add(item);
        }

        public void Clear()
        {
            this.m_netForms.Clear();
        }

        public bool Contains(NetForm item)
        {
            return this.m_netForms.Contains(item);
        }

        public void CopyTo(NetForm[] array, int arrayIndex)
        {
            this.m_netForms.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return this.m_netForms.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(NetForm item)
        {
            return this.m_netForms.Remove(item);
        }

        public bool Remove(IForm form)
        {
            // Only the first matching wrapper is disposed and removed; the result is false if none
            // matches.
            bool removed = false;
            foreach (NetForm netForm in m_netForms)
            {
                if (netForm.Form != null && netForm.Form.Equals(form))
                {
                    netForm.Dispose();
                    // The list is modified inside the foreach, so the break right after it is
                    // required: moving on with a List enumerator after Remove throws
                    // InvalidOperationException.
                    removed = this.m_netForms.Remove(netForm);
                    break;
                }
            }
            return removed;
        }

        public IEnumerator<NetForm> GetEnumerator()
        {
            return this.m_netForms.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.m_netForms.GetEnumerator();
        }

        public int IndexOf(NetForm item)
        {
            return this.m_netForms.IndexOf(item);
        }

        public void Insert(int index, NetForm item)
        {
            this.m_netForms.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            this.m_netForms.RemoveAt(index);
        }

        public NetForm this[int index]
        {
            get
            {
                return this.m_netForms[index];
            }
            set
            {
                // Assignment by index always throws NotSupportedException; RemoveAt followed by
                // Insert replaces an item.
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Returns null when form is null or no wrapper's Form equals it; wrappers with a null Form
        /// are skipped.
        /// </summary>
        protected NetForm FindForm(IForm form)
        {
            NetForm netForm = null;
            if (form != null)
            {
                foreach (NetForm item in this.m_netForms)
                {
                    if (item.Form != null && item.Form.Equals(form))
                    {
                        netForm = item;
                        break;
                    }
                }
            }
            return netForm;
        }

        /// <summary>
        /// Lookup by form through FindForm, giving null rather than throwing when nothing matches.
        /// </summary>
        public NetForm this[IForm form]
        {
            get
            {
                return this.FindForm(form);
            }
            set
            {
                throw new NotSupportedException();
            }
        }
    }
}
