using System;

namespace ConnectCoreBLEConfigurator.Models
{
    /**
     * Type of settings inside a section.
     */
    public enum SettingType
    {
        /// <summary>
        /// Members keep implicit values 0 to 4, so reordering changes them.
        /// </summary>
        BOOLEAN,
        TEXT,
        INTEGER,
        COMBO,
        SEPARATOR
    }
}
