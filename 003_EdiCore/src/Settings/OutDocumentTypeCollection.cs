/*
 * Collection of OutDocumentTypeSettings with lookups by the DocumentType string using ==, so
 * matching is case-sensitive; IndexOf gives the first matching position or -1, and Contains is
 * true when any item matches.
 */
using System.Collections.ObjectModel;

namespace EdiCore.Settings
{
    public class OutDocumentTypeCollection : Collection<OutDocumentTypeSettings>
    {
        public int IndexOf(string documentType)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i].DocumentType == documentType)
                    return i;
            }
            return -1;
        }

        public bool Contains(string documentType)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i].DocumentType == documentType)
                    return true;
            }
            return false;
        }
    }
}
