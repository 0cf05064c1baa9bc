/*
 * Pairs a dictionary name with a flag saying whether it loads automatically.
 */
namespace NorreLia.Document.AutoCAD
{
    public class DBDictionaries
    {
        public string DictionaryName;
        public bool AutoLoad;

        public DBDictionaries(string dictionaryName, bool autoLoad)
        {
            DictionaryName = dictionaryName;
            AutoLoad = autoLoad;
        }
    }

}
