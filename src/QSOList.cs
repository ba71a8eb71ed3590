/*
 * One static, shared, in-memory list of QSO records.
 */
using System.Collections.Generic;

namespace ZalleDor
{
    public class QSOList
    {
        static public List<VariablesQSORecord> QSOlist = new List<VariablesQSORecord>();
    }
}
