/*
 * A single shared object holding five lists of CSV field definitions and a list that groups them.
 * The private constructor calls Init, once, on the first read of Instance.
 */
using System.Collections.Generic;

namespace PriviZo.Plugin.ImportConvertors.CsvUtils
{
    public partial class CsvFieldList
    {
        private static CsvFieldList _instance = null;

        private List<CsvFields> _lstFields1;
        private List<CsvFields> _lstFields2;
        private List<CsvFields> _lstFields3;
        private List<CsvFields> _lstFields4;
        private List<CsvFields> _lstFields5;
        private List<List<CsvFields>> _lstAll;
        private CsvFieldList()
        {
            Init();
        }

        public static CsvFieldList Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CsvFieldList();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Returns the stored list itself, so changes made by callers are visible to every user of
        /// Instance.
        /// </summary>
        public List<List<CsvFields>> AllFieldsLists
        {
            get { return _lstAll; }
        }
    }
}
