/*
 * Collection of InDocumentTypeSettings that adds lookups by the DocumentType string, compared with
 * ==, so matching is case-sensitive; IndexOf returns the first matching position or -1, and
 * Contains reports whether any item matches.
 */
using System.Collections.ObjectModel;

namespace EdiCore.Settings
{
    public class InDocumentTypeCollection : Collection<InDocumentTypeSettings>
    {
        public bool Contains(string documentType)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i].DocumentType == documentType)
                    return true;
            }
            return false;
        }

        public int IndexOf(string documentType)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i].DocumentType == documentType)
                    return i;
            }
            return -1;
        }
    }
}
