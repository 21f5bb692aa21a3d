using System.Collections.ObjectModel;

namespace EdiCore.Settings
{
    /// <summary>
    /// Connections keyed on Name with ordinal comparison.
    /// </summary>
    public class ConnectionCollection : Collection<ConnectionSettings>
    {
        public bool Contains(string name)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i].Name == name)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Removes every connection of that name.
        /// </summary>
        public void RemoveByName(string name)
        {
            for (int i = Items.Count - 1; i >= 0; i--)
            {
                if (Items[i].Name == name)
                    RemoveAt(i);
            }
        }
    }
}
