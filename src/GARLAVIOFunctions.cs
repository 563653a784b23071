/*
 * Holds shared font settings and a process-wide cache kept in a static list. Each cache entry
 * pairs key values with a stored value, and the list is searched and changed through
 * ValueCache.ResolveValue.
 */
using System;
using System.Collections;


namespace DRAVOLIX
{
    class GlobalSettings
    {
        public static string FontFace = "Tahoma";
        public static float FontSize = 8.25f;
        /// <summary>
        /// Static initialisers run in order, so FontFace and FontSize are already set when this
        /// font is built.
        /// </summary>
        public static System.Drawing.Font Font_Screen = new System.Drawing.Font(FontFace, FontSize);

        // Version
        public const string Version_Software= "01/31/2118";

        /// <summary>
        /// Each entry is an ovObject whose array holds the key parts followed by the cached value.
        /// </summary>
        public static ArrayList oval = new ArrayList();
    }
    class ValueCache
    {
        /// <summary>
        /// Compares each entry's elements with poValue by ToString and stops at the first mismatch.
        /// On a full match, "get" returns the element after the keys; for example, a stored
        /// {"a","b","x"} with poValue {"a","b"} gives "x". Any other pFunction removes a matching
        /// entry. With no hit, "add" appends poValue itself, and "" is returned.
        /// </summary>
        public object ResolveValue(string pFunction, object[] poValue)
        {
            for (int i = 0; i < GlobalSettings.oval.Count; i++)
            {
                if (GlobalSettings.oval[i] != null && GlobalSettings.oval[i].ToString() != "")
                {
                    for (int j = 0; j < poValue.Length; j++)
                    {
                        if (poValue.GetValue(j).ToString() == ((ovObject)GlobalSettings.oval[i]).oValue.GetValue(j).ToString())
                        {
                            if (j == poValue.Length - 1)
                            {
                                if (pFunction == "get")
                                {
                                    return ((ovObject)GlobalSettings.oval[i]).oValue.GetValue(poValue.Length).ToString();
                                }
                                else
                                {
                                    GlobalSettings.oval.RemoveAt(i);
                                    // Steps back so the entry that moved into slot i is still
                                    // checked.
                                    i--;
                                }
                            }
                        }
                        else break;
                    }
                }
            }
            if (pFunction == "add") GlobalSettings.oval.Add(new ovObject(poValue));
            return "";
        }
    }
    class ovObject
    {
        public object[] oValue;
        public ovObject(object[] poValue)
        {
            oValue = poValue;
        }
    }
}
