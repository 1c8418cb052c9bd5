using System.Collections.Generic;

namespace PriviZo.Plugin.ImportConvertors.CsvUtils
{
    public partial class CsvFieldList
    {
        // The five column layouts are filled by whoever knows them; AllFieldsLists hands out these live lists.
        private void Init()
        {
            _lstFields1 = new List<CsvFields>();
            _lstFields2 = new List<CsvFields>();
            _lstFields3 = new List<CsvFields>();
            _lstFields4 = new List<CsvFields>();
            _lstFields5 = new List<CsvFields>();
            _lstAll = new List<List<CsvFields>> { _lstFields1, _lstFields2, _lstFields3, _lstFields4, _lstFields5 };
        }
    }
}
