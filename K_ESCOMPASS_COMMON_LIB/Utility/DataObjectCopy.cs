using System.Linq;
using System.Reflection;

namespace K_ESCOMPASS_COMMON_LIB.Utility
{
    /// <summary>
    /// Copies the public properties that two data objects share (same name and type), for the
    /// data objects' converting constructors
    /// </summary>
    public static class DataObjectCopy
    {
        public static void CopyProperties(object source, object target)
        {
            if (source == null)
            {
                return;
            }
            foreach (PropertyInfo to in target.GetType().GetProperties().Where(p => p.CanWrite))
            {
                PropertyInfo from = source.GetType().GetProperty(to.Name);
                if (from != null && from.CanRead && from.PropertyType == to.PropertyType)
                {
                    to.SetValue(target, from.GetValue(source));
                }
            }
        }
    }
}
