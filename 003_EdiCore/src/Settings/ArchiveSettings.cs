/*
 * Archive options; MaximumLogSize reads and writes EdiLogger's shared size limit in kilobytes.
 */
using EdiCore.Utils;

namespace EdiCore.Settings
{
    public class ArchiveSettings
    {
        public int MaximumLogSize
        {
            get { return EdiLogger.MaxSize; }
            set { EdiLogger.MaxSize = value; }
        }

        public int KeepBackup = 10;
    }
}
