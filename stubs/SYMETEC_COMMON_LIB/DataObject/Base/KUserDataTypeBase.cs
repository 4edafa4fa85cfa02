// Stand-in for SYMETEC_COMMON_LIB (the maker's common library, not to be had here):
// the base class of every user data type (Udt*) row.
using System;

namespace SYMETEC_COMMON_LIB.DataObject.Base
{
    /// <summary>
    /// Base of the user data types (one row of a procedure's result or table parameter)
    /// </summary>
    [Serializable]
    public abstract class KUserDataTypeBase
    {
    }
}
