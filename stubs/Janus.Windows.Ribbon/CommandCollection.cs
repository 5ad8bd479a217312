// Stand-in for Janus.Windows.Ribbon.CommandCollection: the commands of a group, box, drop-down or menu; telling the ribbon to show them anew when they change.
using System.Collections;
using System.Collections.Generic;

namespace Janus.Windows.Ribbon
{

    public class CommandCollection : IEnumerable
    {
        private readonly List<CommandBase> m_commands = new List<CommandBase>();
        private readonly object m_owner;

        internal CommandCollection(object owner)
        {
            m_owner = owner;
        }

        public int Count
        {
            get { return m_commands.Count; }
        }

        public CommandBase this[int index]
        {
            get { return m_commands[index]; }
        }

        public CommandBase this[string key]
        {
            get { return m_commands.Find(command => command.Key == key); }
        }

        public void Add(CommandBase command)
        {
            Insert(m_commands.Count, command);
        }

        public void AddRange(CommandBase[] commands)
        {
            foreach (CommandBase command in commands)
            {
                Add(command);
            }
        }

        public void Insert(int index, CommandBase command)
        {
            m_commands.Insert(index, command);
            command.Owner = m_owner;
            Changed();
        }

        public bool Contains(CommandBase command)
        {
            return m_commands.Contains(command);
        }

        public int IndexOf(CommandBase command)
        {
            return m_commands.IndexOf(command);
        }

        public void Remove(CommandBase command)
        {
            if (m_commands.Remove(command))
            {
                command.Owner = null;
                Changed();
            }
        }

        public void RemoveAt(int index)
        {
            Remove(m_commands[index]);
        }

        public void Clear()
        {
            foreach (CommandBase command in m_commands)
            {
                command.Owner = null;
            }
            m_commands.Clear();
            Changed();
        }

        public bool Contains(string key)
    {
        return m_commands.Exists(item => item.Key == key);
    }

    public IEnumerator GetEnumerator()
        {
            return m_commands.GetEnumerator();
        }

        private void Changed()
        {
            Ribbon ribbon = Ribbon.Of(m_owner);
            if (ribbon != null)
            {
                ribbon.ContentChanged();
            }
        }
    }
}
