/*
 * A second static list of QSO records, separate from QSOList.QSOlist.
 */
using System.Collections.Generic;

namespace ZalleDor
{
    public class QSOListTemp
    {
        static public List<VariablesQSORecord> QSOlistTemp = new List<VariablesQSORecord>();
    }
}
